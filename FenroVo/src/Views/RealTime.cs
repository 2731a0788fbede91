/*
 * Holds one row of process data as plain get/set properties with no validation or logic; a new
 * instance has null strings and zero pid and memory until the setters fill them.
 */
using System.Net.Sockets;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using FenroVo.Models;
using EvleBex.NSec.Common;
using EvleBex.NSec.Controls;
using EvleBex.NSec.Core;
using EvleBex.Util;
using EvleBex.NSec.Models;
namespace FenroVo.Views
{
    /// <summary>
    /// 实时状况类
    /// </summary>
    class RealTime
    {
        private string strimage;
        private int ipid;
        private string struser;
        private string strdes;
        private string strpath;
        private double imemory;
        /// <summary>
        /// memory is stored as a double while cpu is kept as text, so the CPU figure shows exactly
        /// as whatever string the caller sets.
        /// </summary>
        private string scpu;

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

        public string cpu
        {
            get { return scpu; }
            set { scpu = value; }
        }
    }




}
