/*
 * Holds one identity account, filled by OperationsDao and written attribute by attribute into
 * GetIdentityAccounts replies.
 */
namespace HyperServer.TCPServer.RequestHandler.Operations.PO
{
    class IdentityAccount
    {
        public string sid;
        public string name;
        public string password;
        public string real_name;
        public bool valid;
        public bool expiration;
        public string expiration_date;
    }
}
