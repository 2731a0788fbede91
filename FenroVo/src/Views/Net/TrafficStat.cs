/*
 * Shows per-terminal traffic for a chosen period in a grid, with one tile per period. On load it
 * adds a "no data" overlay over the grid, selects the first tile and fires its click. Each click
 * stores the tile's Id in TrafficFlg, then reuses a list cached in TrafficTmp or fetches a new one
 * through ContainKey. A custom sort orders the traffic columns by their unit suffix and number.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenroVo.Models;
using FenroVo.Views.Others;
using FenroVo.Views.ReportForm;
using NSEC.Controls;
using DevExpress.XtraGrid.Views.Base;
using EvleBex.NSec.Core.Util;

namespace FenroVo.Views.Net
{
    public partial class TrafficStat : BaseModule
    {
        private BackImage backImageWhite;
        public TrafficStat()
        {
            InitializeComponent();
            backImageWhite = new BackImage(pcDetail, BackImage.BackColorSetting.White);
        }

        private void TrafficStatPanel_Load(object sender, EventArgs e)
        {
            PostOnShow();
            times.SelectedItem = tiToday;
            // Firing the click sends the first load through the same fetch-and-cache path as a
            // user's click.
            tiToday.OnItemClick();
        }

        public override void PostOnShow()
        {
            pcDetail.Controls.Add(backImageWhite);
            backImageWhite.SetPicture(BackImage.NODATA);
            backImageWhite.BringToFront();
        }

        private void ContainKey()
        {
            // 各终端该时段的流量（tbl_stat_traffic），rate 为其占总量的百分比
            List<TrafficStatInfo> dataList = TrafficStatData.infos(TrafficFlg, null);
            // Empty results are not cached, so a period with no data is queried again on its next
            // click.
            if (dataList.Count == 0)
            {
                backImageWhite.Visible = true;
            }
            else
            {
                backImageWhite.Visible = false;
                TrafficTmp[TrafficFlg] = dataList;
            }
            gcTrafficInfo.DataSource = dataList;
        }

        /// <summary>
        /// Id of the selected tile (0 to 3 in the designer), used both as the query argument and as
        /// the cache key.
        /// </summary>
        private int TrafficFlg = 0;

        private void TileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            TileItem ti = sender as TileItem;
            TrafficFlg = ti.Id;
            if (TrafficTmp.ContainsKey(TrafficFlg))
            {
                gcTrafficInfo.DataSource = TrafficTmp[TrafficFlg];
            }
            else
            {
                ContainKey();
            }
        }

        private readonly Hashtable TrafficTmp = new Hashtable();

        private void gvTrafficInfo_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "down" || e.Column.FieldName == "up" || e.Column.FieldName == "total")
            {
                // Setting Handled replaces the grid's default comparison, for these three columns
                // only.
                e.Handled = true;
                string x = e.Value1.ToString();
                string y = e.Value2.ToString();
                string x_unit = x.Substring(x.Length - 2);
                string y_unit = y.Substring(y.Length - 2);
                double x_num = Convert.ToDouble(x.Substring(0, x.Length - 2));
                double y_num = Convert.ToDouble(y.Substring(0, y.Length - 2));
                // Same suffix compares the numbers; otherwise an "MB" value sorts above any other
                // suffix, and any other pair of different suffixes returns -1.
                if (x_unit.Equals(y_unit))
                {
                    e.Result = Comparer.Default.Compare(x_num, y_num);
                }
                else if (x_unit.Equals("MB"))
                {
                    e.Result = 1;
                }
                else
                {
                    e.Result = -1;
                }
            }
        }
    }
}
