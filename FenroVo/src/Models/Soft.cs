/*
 * Holds one software entry's description and run value; WorkStat keys these by image, and
 * UserWorkStatData adds run values from several documents into one entry.
 */
using System;

namespace FenroVo.Models
{
    public class Soft
    {

        String des;
        int run;

        public Soft()
        {
        }

        public String Des
        {
            get
            {
                return des;
            }
            set
            {
                this.des = value;
            }
        }
        public int Run
        {
            get
            {
                return run;
            }
            set
            {
                this.run = value;
            }
        }
    }
}
