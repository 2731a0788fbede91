/*
 * Shows a read-only grid of per-user network traffic that refreshes itself every five seconds.
 * When the control is invalidated while attached to a form, a background thread starts and loops.
 * On each pass it builds a WebFlowData and hands its list to the UI thread through BeginInvoke.
 * BindCollection swaps the grid's data source, then puts back the focused row and scroll position,
 * matching the row by its UID. The isExit flag is shared by both threads and keeps the loop
 * running while true; it turns false when the control loses its form or its handle is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NSEC.Controls;
using EvleBex.NSec.Core;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using FenroVo.Models.Monitor;

namespace FenroVo.Views.Net
{
    public partial class NetTrafficList : BaseModule
    {
        #region Fields (1)

        /// <summary>
        /// This thread runs UpdateThread. It is replaced only when null or no longer alive, so
        /// repeated invalidations do not start a second loop while one is running.
        /// </summary>
        private System.Threading.Thread InitWorker;

        #endregion Fields

        #region Constructors (1)

        public NetTrafficList()
        {
            this.InitializeComponent();
        }
        #endregion Constructors

        #region Fields (3)

        private List<netTraffic> NetList = new List<netTraffic>();

        /// <summary>
        /// True keeps the polling loop going. It is read on the worker thread and written on the UI
        /// thread.
        /// </summary>
        private bool isExit = true;
        /// <summary>
        /// True until the first bind finishes, so the first bind skips saving and restoring focus
        /// and scroll.
        /// </summary>
        private bool isFirst = true;

        #endregion Fields
        #region Methods (6)

        // Private Methods (6) 

        private void UpdateThread()
        {
            while (isExit)
            {
                DoWork();
                // The flag is checked only after each sleep, so a stop takes effect up to five
                // seconds later.
                Thread.Sleep(5000);
            }
        }

        private void DoWork()
        {
            WebFlowData wfd = new WebFlowData();
            NetList = wfd.NetList;

            // A null or empty list leaves the grid showing its previous rows.
            if (null!=NetList && NetList.Count!=0)
            {
                if (this.gcWebFlow.IsHandleCreated)
                {
                    // Grid changes must run on the UI thread. BeginInvoke queues BindCollection
                    // there without blocking the worker; if the grid has no handle yet, this
                    // pass's data is dropped.
                    gcWebFlow.BeginInvoke(new UpdateGridHandler(BindCollection), new object[] { NetList });
                }   
            }
        }
        
        private void BindCollection(List<netTraffic> collection)
        {
            int f = 0;
            int ft = 0;
            string fid = "";
            bool flag = true;
            if (null != this.gvWebFlow && !isFirst)
            {
                // Capture the focused row handle, the first visible row and the focused row's UID
                // before the data source changes.
                f = gvWebFlow.FocusedRowHandle;
                ft = gvWebFlow.TopRowIndex;
                if (gvWebFlow.GetFocusedRowCellValue(gvWebFlow.Columns["UID"]) != null)
                {
                    fid = gvWebFlow.GetFocusedRowCellValue(gvWebFlow.Columns["UID"]).ToString();
                }
            }
            
            gcWebFlow.BeginUpdate();
            gcWebFlow.DataSource = collection;
            gcWebFlow.RefreshDataSource();
            if (null != this.gvWebFlow && !isFirst)
            {
                // Look for the row with the same UID in the new data, so focus follows the same
                // entry even if its position moved.
                for (int i = 0; i < gvWebFlow.RowCount; i++)
                {
                    string yid = gvWebFlow.GetRowCellValue(i, gvWebFlow.Columns["UID"]).ToString();
                    if (fid.Equals(yid))
                    {
                        gvWebFlow.FocusedRowHandle = i;
                        flag = false;
                        break;
                    }
                }

                // No UID matched, so fall back to the old row handle.
                if (flag)
                {
                    gvWebFlow.FocusedRowHandle = f;

                }
                gvWebFlow.TopRowIndex = ft;

            }
            gcWebFlow.EndUpdate();
            if (isFirst)
            {
                this.isFirst = false;
            }

        }



        /// <summary>
        /// Sorts the traffic columns by size rather than as text. Values with the same unit compare
        /// numerically. Otherwise only the first value's unit decides: MB sorts after, and any
        /// other unit sorts before.
        /// </summary>
        private void gvWebFlow_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (e.Column.FieldName == "totalDown" || e.Column.FieldName == "totalUp")
            {
                //自定义逻辑对字段内容做排序
                e.Handled = true;
                string a = e.Value1.ToString();
                string b = e.Value2.ToString();
                // Totals end in a two-character unit: "3.5MB" gives unit "MB" and number 3.5, and
                // "3.5MB" against "900KB" gives 1.
                string Aa = a.Substring(a.Length - 2);
                string Ba = b.Substring(b.Length - 2);
                double D1 = Convert.ToDouble(a.Substring(0, a.Length - 2));
                double D2 = Convert.ToDouble(b.Substring(0, b.Length - 2));
                if (Aa.Equals(Ba))
                {
                    e.Result = System.Collections.Comparer.Default.Compare(D1, D2);


                }
                else
                {
                    if (Aa.Equals("MB"))
                    {
                        e.Result = 1;
                    }
                    else
                    {
                        e.Result = -1;
                    }
                }
            }

            if (e.Column.FieldName == "down" || e.Column.FieldName == "up")
            {
                //自定义逻辑对字段内容做排序
                e.Handled = true;
                string a = e.Value1.ToString();
                string b = e.Value2.ToString();
                // Rates have two more characters after the unit, so the unit is read four from the
                // end: "1.2MB/s" gives unit "MB" and number 1.2.
                string Aa = a.Substring(a.Length - 4, 2);
                string Ba = b.Substring(b.Length - 4, 2);
                double D1 = Convert.ToDouble(a.Substring(0, a.Length - 4));
                double D2 = Convert.ToDouble(b.Substring(0, b.Length - 4));
                if (Aa.Equals(Ba))
                {
                    e.Result = System.Collections.Comparer.Default.Compare(D1, D2);


                }
                else
                {
                    if (Aa.Equals("MB"))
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

        /// <summary>
        /// Starts or stops the polling thread in response to repaint requests.
        /// </summary>
        private void InvalidatedAgent(object sender, InvalidateEventArgs e)
        {
            Control c = (Control)sender;
            // Without a top-level form the control is detached, so the loop is told to stop.
            if (c.TopLevelControl == null)
            {
                isExit = false;
                return;
            }
            this.isExit = true;
            // Start a worker only if none is alive. As a background thread it does not keep the
            // process running.
            if (this.InitWorker == null || !InitWorker.IsAlive)
            {
                this.InitWorker = new System.Threading.Thread(UpdateThread)
                {
                    IsBackground = true
                };
                this.InitWorker.Start();
            }
        }

        /// <summary>
        /// Stops the loop once the handle is gone; the worker exits after its current sleep.
        /// </summary>
        private void HandleDestroyedAgent(object sender, EventArgs e)
        {
            isExit = false;
        }

        /// <summary>
        /// Its signature matches BindCollection so BeginInvoke can pass the list as the single
        /// argument.
        /// </summary>
        private delegate void UpdateGridHandler(List<netTraffic> NetList);
        #endregion Methods
    }


}
