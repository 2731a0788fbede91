/*
 * Shows disks in a read-only grid: the constructor builds the designer layout first, then binds
 * disk rows fetched for UserInfo.Uid.
 */
using System.Windows.Forms;
using NSEC.Controls;
using DevExpress.XtraGrid.Views.Grid;
using FenroVo.Models.ViewModels;

#pragma warning disable 1591

namespace FenroVo.Views.InfoCenter
{
    public partial class DiskInfo : BaseModule
    {  
        public DiskInfo()
        {
            InitializeComponent();
            // Rows need fields named name, type, sys, free, total and rate, which the grid's
            // columns bind to.
            gcDiskInfo.DataSource = new Models.ViewModels.UserInfo().GetDiskInfo(UserInfo.Uid);
        }
    }
}
#pragma warning restore 1591
