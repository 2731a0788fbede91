/*
 * Carries one support ticket: built from ReportTicket requests, then listed back with state and
 * result by GetAllTicketInfo.
 */
namespace HyperServer.TCPServer.RequestHandler.Operations.PO
{
    class TicketInfo
    {
        public string id;
        public string uid;
        public int type;
        public string tel;
        public string title;
        public string content;
        public int state;
        public string time;
        public string result;
    }
}
