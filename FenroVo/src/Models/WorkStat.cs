/*
 * Accumulates one user's work statistics: numeric totals, startup, shutdown and log strings, a
 * software table mapping image to Soft, and a web table mapping host to an int visit count.
 * UserWorkStatData fills it and serializes it.
 */
using System.Collections;
using System.Windows.Forms;
using EvleBex.NSec.Core;

namespace FenroVo.Models
{
    public class WorkStat
    {
        private int run; // 运行
        private int idle; // idle
        private int im; //网聊
        private int web; //网页
        private string startup; //启动时间
        private string shutdown; //关机时间
        private string log; //log
        private Hashtable softTable = new Hashtable(); //软件<image,soft>
        private Hashtable webTable = new Hashtable(); //网页 <host,times>

        public WorkStat()
        {
        }

        public void addSoft(string image, Soft soft)
        {
            // Replaces any entry for the image; callers add the earlier run value themselves
            // before storing.
            softTable[image] = soft;
        }

        public Soft getSoft(string image)
        {
            // Returns null for an unknown image.
            if (softTable.ContainsKey(image))
                return softTable[image] as Soft;
            else return null;
        }

        public void addWeb(string name, int time)
        {
            // Replaces the count; callers sum before storing.
            webTable[name] = time;
        }

        public int getWeb(string name)
        {
            // Returns -1 for an unknown host. The cast needs a boxed int, which only addWeb
            // stores, unless WebTable is replaced.
            if (webTable.ContainsKey(name))
                return (int)webTable[name];
            else return -1;
        }

        public int Run
        {
            get { return run; }
            set { run = value; }
        }

        public int Idle
        {
            get { return idle; }
            set { idle = value; }
        }

        public int IM
        {
            get { return im; }
            set { im = value; }
        }

        public int Web
        {
            get { return web; }
            set { web = value; }
        }

        public string Startup
        {
            get { return startup; }
            set { startup = value; }
        }

        public string Shutdown
        {
            get { return shutdown; }
            set { shutdown = value; }
        }

        public string Log
        {
            get { return log; }
            set { log = value; }
        }

        public Hashtable SoftTable
        {
            get { return softTable; }
            // Replaces the whole table, and getSoft and addSoft then work on the new one.
            set { softTable = value; }
        }

        public Hashtable WebTable
        {
            get { return webTable; }
            set { webTable = value; }
        }
    }
}
