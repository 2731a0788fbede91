/*
 * A query header for a module: department, user and time-range pickers that raise SbokEvent with
 * the chosen ids, names and a date code. InitView must run first. With flag 0 it loads departments
 * and their users from the ComputerPool XML, caching each department's user items in
 * webMonitorTable. With any other flag it hides the department/user panel and raises the event at
 * once. The user list is rebuilt from the cache the first time the user combo gains focus and on
 * every department change.
 */
using System;
using System.Xml;
using System.Collections;
using EvleBex.NSec.Core.Util;
using NSEC.Core.Services;
using NSEC.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace FenroVo.Views.CommonControls {
    


    public partial class UserSelect : BaseModule {
        public delegate void SbokEventHandler(object sender, SbokArgs e);
        /// <summary>
        /// Set by InitView and cleared on the first cmbUserName focus, so that focus rebuilds the
        /// user list only once.
        /// </summary>
        bool isEnter;
        private SbokEventHandler bo;
        
        //操作类型 0：按部门和用户查询 其他：直接查询
        private int SelectFlg;

        public event SbokEventHandler SbokEvent {
            add {
                bo = (SbokEventHandler)Delegate.Combine(bo, value);
            }
            remove {
                bo = (SbokEventHandler)Delegate.Remove(bo, value);
            }
        }
		/// <summary>
		/// Maps a department id string to the ImageComboBoxItemCollection of its users who passed
		/// the IsPCUnAuth filter.
		/// </summary>
		Hashtable webMonitorTable = new Hashtable();

        public UserSelect() {
            InitializeComponent();
        }

        public void InitView(int flg) {
            isEnter = true;
            SelectFlg = flg;
            //按部门和用户查询
            if (SelectFlg == 0) {
                InitDetail();
            }
            else {
				pcHeader1.Visible = false;
				// Index 2 holds short value 3, so the immediate query below carries d_Id 3 with
				// empty ids and names.
				cmbDate.SelectedIndex = 2;
				sbOk_Click(null, null);
            }
        }

        private void InitDetail() {
			try {
				//  初始化部门。
				cmbDiv.Properties.Items.Clear();
				webMonitorTable.Clear();

				ImageComboBoxItem all = new ImageComboBoxItem();
				all.Value = "*";
				all.Description = "所有部门";
				cmbDiv.Properties.Items.Add(all);
				XmlNodeList angencyNodes = ComputerPool.GetInstance().AllComputerInfo.SelectSingleNode("deptDtoes").ChildNodes;
                    foreach (XmlNode angency in angencyNodes) {
						
						//部门初始化
						ImageComboBoxItem cmbDivItem = new ImageComboBoxItem();
						cmbDivItem.Value = angency.SelectSingleNode("id").InnerText;

						// Departments with this id are left out of the combo, but their users are
						// still cached under that id below.
						if (!cmbDivItem.Value.Equals("FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF"))
						{
							cmbDivItem.Description = Common.isNullNode(angency.SelectSingleNode("deptName"));
							cmbDiv.Properties.Items.Add(cmbDivItem);
						}
						//部门下的所有用户
						if (angency.ChildNodes.Count != 0 && angency.ChildNodes != null)
						{
							DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection col = new ImageComboBoxItemCollection(cmbUserName.Properties);
							foreach (XmlNode user in angency.ChildNodes)
							{
								if (user.Name.Equals("computerDtos"))
								{
									ImageComboBoxItem cmbUserNameItem = new ImageComboBoxItem();
									cmbUserNameItem.Value = user.SelectSingleNode("uId").InnerText;
									if (!ComputerPool.GetInstance().GetComputer(cmbUserNameItem.Value.ToString()).IsPCUnAuth())
									{
										cmbUserNameItem.Description = Common.isNullNode(user.SelectSingleNode("userName"));
										cmbUserName.Properties.Items.Add(cmbUserNameItem);
										// Users go both into the combo directly and into the
										// per-department collection that InitUserName later copies
										// from.
										col.Add(cmbUserNameItem);
									}
								}
							}
							// Hashtable.Add throws on a department id seen twice; that exception
							// is caught below like any load failure.
							webMonitorTable.Add(cmbDivItem.Value.ToString(), col);

						}
                    }
                    if (cmbDiv.SelectedIndex == -1) {
                        cmbDiv.SelectedIndex = 0;
                    }
                    cmbDiv.Focus();
				}
				catch (Exception )
				{
					// Any exception, including an XML node missing, shows this message and leaves
					// whatever items were added so far.
					XtraMessageBox.Show("连接超时,请确认服务器是否开启","错误",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				}
            }
            
      private void InitUserName() {
			 cmbUserName.Properties.Items.Clear();
   cmbUserName.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("所有用户", "*", -1)});

            string tableName = ((ImageComboBoxItem)cmbDiv.SelectedItem).Value.ToString();
            // "*" (all departments) is never a cached key, so it takes the else branch and lists
            // the users of every department.
            if (webMonitorTable.ContainsKey(tableName)) {
                cmbUserName.Properties.Items.AddRange((webMonitorTable[tableName] as DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection));
            }
            else {
                foreach (DictionaryEntry de in webMonitorTable) {
                    cmbUserName.Properties.Items.AddRange((webMonitorTable[de.Key] as DevExpress.XtraEditors.Controls.ImageComboBoxItemCollection));
                }
            }
			 
            if (cmbUserName.SelectedIndex == -1) {
                cmbUserName.SelectedIndex = 0;
            }         

        }

        private void cmbUserName_Enter(object sender, EventArgs e) {
            if (isEnter) {
                isEnter = false;
                InitUserName();
            }
        }

        private void cmbDiv_SelectedIndexChanged(object sender, EventArgs e) {
            InitUserName();
            // Forces the selection back to "所有用户" even if a user had been chosen before the
            // department changed.
            cmbUserName.SelectedIndex = 0;
        }

        private void sbOk_Click(object sender, EventArgs e) {
            string did = string.Empty;
            string dName = string.Empty;
            string cid = string.Empty;
            string uName = string.Empty;

            if (SelectFlg == 0) {// 查询
                
                // In flag-0 mode, nothing is raised unless all three combos have a selection.
                if (cmbDiv.SelectedIndex == -1 || cmbUserName.SelectedIndex == -1 || cmbDate.SelectedIndex == -1) { return; }
                did = ((ImageComboBoxItem)cmbDiv.SelectedItem).Value.ToString();
                dName = (cmbDiv.SelectedItem as ImageComboBoxItem).Description.ToString();
                cid = ((ImageComboBoxItem)cmbUserName.SelectedItem).Value.ToString();
                uName = (cmbUserName.SelectedItem as ImageComboBoxItem).Description.ToString();
            }
            // Values mix shorts and the strings "4" and "5"; Convert.ToInt32 turns both into ints,
            // e.g. "最近三个月" gives 4 and "不限" gives 0.
            int d_Id = Convert.ToInt32(((ImageComboBoxItem)cmbDate.SelectedItem).Value);
            bo(this, new SbokArgs(cid, uName, did, dName, d_Id));
            sbOk.Focus();

        }
    }
}
