/*
 * A plain container of seven string properties (RAM percent, used and total, runtime, CPU used,
 * total and CPU), each backed by its own private field. No getter or setter converts, validates or
 * computes anything, so whatever strings a caller stores are returned unchanged, and null stays
 * null.
 */
namespace FenroVo.Views.HomeWidget
{
    class ServPerf
    {
        public string RamPercent
        {
            get { return ramPercent; }
            set { ramPercent = value; }
        }

        public string RamUsed
        {
            get { return ramUsed; }
            set { ramUsed = value; }
        }

        public string RamTotal
        {
            get { return ramTotal; }
            set { ramTotal = value; }
        }

        public string Runtime
        {
            get { return runtime; }
            set { runtime = value; }
        }

        private string ramPercent;

        private string ramUsed;

        private string ramTotal;

        private string runtime;

        public string CpuUsed
        {
            get { return cpuUsed; }
            set { cpuUsed = value; }
        }

        private string cpuUsed;

        public string CpuTotal
        {
            get { return cpuTotal; }
            set { cpuTotal = value; }
        }

        private string cpuTotal;

        public string Cpu
        {
            get { return cpu; }
            set { cpu = value; }
        }

        private string cpu;
    }
}
