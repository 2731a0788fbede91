/*
 * Holds details for one terminal: user ID, host name, IP, MAC and version strings, which all start
 * as "-", plus several integer fields.
 */
namespace NSEC.Core.PO
{
    public class DetailInfo
    {
        public string uid;          // 用户ID
        public int pf;
        public int rf;
        public string pcName = "-";
        public string ip = "-";
        public string mac = "-";
        public int ntServer;
        public string rtsVersion = "-";
        public string ageVersion = "-";
        public string dtcVersion = "-";
    }
}
