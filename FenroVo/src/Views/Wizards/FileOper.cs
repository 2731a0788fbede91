using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FenroVo.Views.PolicyMon;
using NSEC.Controls;
using NSEC.Core.Models.Monitor;

namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建文件操作日志策略（策略种类 11）：审计的文件类型由文件操作审计设置（FileOperMonForm）决定
    /// </summary>
    public class FileOper : PolicyWizard
    {
        /// <summary>
        /// 文件操作审计设置，默认审计所有类型文件
        /// </summary>
        private string additional = FileMainData.CreateXml(new FileOperDatas());
        private LabelControl lcSetting;
        private SelfLink slSetting;

        public FileOper(int bbiFlg)
            : base(bbiFlg, "文件操作日志")
        {
            InitializeComponent();
        }

        protected override string GetAdditional()
        {
            // Never null, so this page never blocks the wizard.
            return additional;
        }

        private void slSetting_OpenLink(object sender, OpenLinkEventArgs e)
        {
            using (FileOperMonForm form = new FileOperMonForm(additional))
            {
                // additional changes only when the form raises FileOperEvent; otherwise the
                // earlier setting is kept.
                form.FileOperEvent += value => additional = value;
                form.ShowDialog();
            }
            // The link text is derived from additional after the dialog: FileChoice 0 shows all
            // types, any other value specified types.
            slSetting.Text = FileMainData.GetFileOperMonData(additional).FileChoice == 0 ? "审计所有类型文件" : "审计指定类型文件";
        }

        private void InitializeComponent()
        {
            this.lcSetting = new LabelControl();
            this.slSetting = new SelfLink();
            // 
            // lcSetting
            // 
            this.lcSetting.Location = new Point(24, 2);
            this.lcSetting.Name = "lcSetting";
            this.lcSetting.Text = "审计设置：";
            // 
            // slSetting
            // 
            this.slSetting.EditValue = "审计所有类型文件";
            this.slSetting.Location = new Point(92, 0);
            this.slSetting.Name = "slSetting";
            this.slSetting.Size = new Size(200, 22);
            this.slSetting.OpenLink += new OpenLinkEventHandler(this.slSetting_OpenLink);
            // 
            // FileOper
            // 
            this.pcSetting.Controls.Add(this.lcSetting);
            this.pcSetting.Controls.Add(this.slSetting);
            this.ClientSize = new Size(460, 160);
        }
    }
}
