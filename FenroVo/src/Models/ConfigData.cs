namespace FenroVo.Models
{
    /// <summary>
    /// Config Data
    /// </summary>
    public class ConfigData
    {
        /// <summary>
        /// Monitor and Sleep start as the text "-1" rather than null, so reading them before any
        /// value is assigned returns "-1".
        /// </summary>
        private string monitor = "-1";
        private string sleep = "-1";
        private string company = "";
        /// <summary>
        /// Defaults for the disabled-network settings: time 1, download 300, upload 300; they hold
        /// until a setter overwrites them.
        /// </summary>
        private int disNetTime = 1;
        private int disNetDown = 300;
        private int disNetUp = 300;
        private int tracesuffix = 1;
        /// <summary>
        /// Default for SuffixDetail: eleven wildcard patterns separated by "; ". The class stores
        /// the text as is and never splits or checks it.
        /// </summary>
        private string suffix = "*.doc; *.docx; *.xls; *.xlsx; *.ppt; *.pptx; *.zip; *.rar; *.pdf; *.txt; *.jpg";

        /// <summary>
        /// Properties without a backing field start at their type default: 0 for the int flags such
        /// as Browsemon, null for strings such as Password.
        /// </summary>
        public ConfigData()
        {
            // Both values already equal their type defaults, so these two lines only make the
            // starting state explicit.
            IsExistMonitor = false;
            DisNetOn = 0;
        }
        /// <summary>
        /// Password
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Monitor Webpage
        /// </summary>
        public int Browsemon { get; set; }

        /// <summary>
        /// Monitor Instant Messaging
        /// </summary>
        public int Immon { get; set; }

        /// <summary>
        /// Monitor File Operation
        /// </summary>
        public int Fileoper { get; set; }

        /// <summary>
        /// Monitor Software List
        /// </summary>
        public int Softlist { get; set; }

        /// <summary>
        /// Monitor Recordings
        /// </summary>
        public int SCReclist { get; set; }

        /// <summary>
        /// Monitor Email
        /// </summary>
        public int MailInfo { get; set; }

        /// <summary>
        /// Monitor Print Info
        /// </summary>
        public int Print { get; set; }

        /// <summary>
        /// Monitor Client Power State Detection
        /// </summary>
        public string Monitor
        {
            get
            {
                return monitor;
            }
            set
            {
                monitor = value;
            }
        }
        /// <summary>
        /// Sleep Client Power State Detection
        /// </summary>
        public string Sleep
        {
            get
            {
                return sleep;
            }
            set
            {
                sleep = value;
            }
        }

        public string ImClouds { get; set; }

        /// <summary>
        /// Auto-property with no initializer, so it is null until assigned.
        /// </summary>
        public string UGUID { get; set; }

        /// <summary>
        /// Register - company's name
        /// </summary>
        public string Company
        {
            get
            {
                return company;
            }
            set
            {
                company = value;
            }
        }

        /// <summary>
        /// Register - contacts
        /// </summary>
        public string Contacts { get; set; }
        /// <summary>
        /// Register - contact's phone
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// Register - contact's email
        /// </summary>
        public string Email { get; set; }
        /// <summary>
        /// Whether Registered
        /// </summary>
        public int IsReg { get; set; }

        /// <summary>
        /// On-line Monitor
        /// </summary>
        public int OnMon { get; set; }

        /// <summary>
        /// Screen Recordings
        /// </summary>
        public string SCRecOn { get; set; }

        /// <summary>
        /// Screen Recordings clean day
        /// </summary>
        public decimal SCRecClean { get; set; }

        /// <summary>
        /// If version is new，need to manually update config.xml，set default value
        /// </summary>
        public bool isNeedUpdate { get; set; }

        /// <summary>
        /// Disabled network
        /// </summary>
        public int DisNetOn { get; set; }
        /// <summary>
        /// Disabled network time
        /// </summary>
        public int DisNetTime
        {
            // No range check in any setter here; zero or negative values are stored unchanged.
            get
            {
                return disNetTime;
            }
            set
            {
                disNetTime = value;
            }
        }
        /// <summary>
        /// download
        /// </summary>
        public int DisNetDown
        {
            get
            {
                return disNetDown;
            }
            set
            {
                disNetDown = value;
            }
        }
        /// <summary>
        /// upload
        /// </summary>
        public int DisNetUp
        {
            get
            {
                return disNetUp;
            }
            set
            {
                disNetUp = value;
            }
        }


        public bool IsExistMonitor { get; set; }

        /// <summary>
        /// Starts at 1 through its backing field, unlike the auto-property flags that start at 0.
        /// </summary>
        public int Tracesuffix
        {
            get
            {
                return tracesuffix;
            }
            set
            {
                tracesuffix = value;
            }
        }

        public string SuffixDetail
        {
            get
            {
                return suffix;
            }
            set
            {
                suffix = value;
            }
        }
    }
}
