/*
 * Holds one approval's processor, result code (default 2) and reason.
 */
namespace HyperServer.PO.DLP
{
    internal class ApprovalResult
    {
        public string processor = "";
        public int result = 2;
        public string reason = "";
    }
}
