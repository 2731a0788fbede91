/*
 * Holds one row of per-process data as plain mutable properties, each reading and writing its own
 * private field with no checks, so whatever a caller stores comes back unchanged.
 */
namespace FenroVo.Views.InfoCenter
{
    class RealTime
    {
        private string strimage;
        private int ipid;
        private string struser;
        private string strdes;
        private string strpath;
        private double imemory;
        private string scpu;

        /// <summary>
        /// String properties start null; pid and memory start at zero.
        /// </summary>
        public RealTime()
        {

        }


        public string image
        {
            get { return strimage; }
            set { strimage = value; }
        }

        public int pid
        {
            get { return ipid; }
            set { ipid = value; }
        }

        public string user
        {
            get { return struser; }
            set { struser = value; }
        }

        public string des
        {
            get { return strdes; }
            set { strdes = value; }
        }

        public string path
        {
            get { return strpath; }
            set { strpath = value; }
        }

        public double memory
        {
            get { return imemory; }
            set { imemory = value; }
        }

        /// <summary>
        /// Unlike memory, which is a double, cpu is stored as a string, so any number formatting
        /// happens before it is set.
        /// </summary>
        public string cpu
        {
            get { return scpu; }
            set { scpu = value; }
        }


    }
}
