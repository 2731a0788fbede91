/*
 * Declares a Server class with only an empty parameterless constructor.
 */
using System.Net.Sockets;

namespace TinyServerHost.TCPServer
{
    class Server
    {
        public Server()
        {           
        }

    }
}
