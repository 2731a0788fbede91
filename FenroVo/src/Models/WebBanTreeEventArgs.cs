/*
 * Snapshots one TreeList node's row values and checked state for an event;
 * WebBanListData.GetDataSource builds those rows.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using MySql.Data.MySqlClient;
using System.Data;
using System.Windows.Forms;
namespace FenroVo.Models
{
    public class WebBanTreeEventArgs:EventArgs
    {
        private TreeListNode node;

        public string typeName;
        public string itemId;
        public string name;
        public string keyword;
        public bool check;

        public WebBanTreeEventArgs(TreeListNode node)
        {
            this.node = node;
            // Values are copied once, so later changes to the node do not show here. Root and
            // category rows hold DBNull in typename or itemid, which become empty strings.
            typeName = node.GetValue("typename").ToString();
            itemId = node.GetValue("itemid").ToString();
            name = node.GetValue("name").ToString();
            keyword = node.GetValue("keyword").ToString();
            check = node.Checked;        
        }
        public String TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }
        
        public String ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }

        public String Name
        {
            get { return name; }
            set { name = value; }
        }

        public String Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        public Boolean Check
        {
            get { return check; }
            set { check = value; }
        }
    }       
}
