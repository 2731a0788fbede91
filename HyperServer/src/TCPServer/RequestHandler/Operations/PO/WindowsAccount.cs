/*
 * Pairs an account sid with a name.
 */
namespace HyperServer.TCPServer.RequestHandler.Operations.PO
{
    class WindowsAccount
    {
        public string sid;
        public string name;
    }
}
