/*
 * Turns the built-in website catalog into a flat DataTable for a DevExpress TreeList. Each row
 * links to its parent through KeyFieldName and ParentFieldName across three levels: the root (type
 * 1), categories (type 2) and websites (type 3).
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
using EvleBex.NSec.Core;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Data;
namespace FenroVo.Models
{
    class WebBanListData
    {     
        private String webName = "网站";
        /// <summary>
        /// Loads config\webs.xml through WebInfo(INTERNAL), then copies its categories into a fresh
        /// WebInfo whose Add merges categories that share a name. If the file is missing, Cats is
        /// null and an empty WebInfo comes back.
        /// </summary>
        private WebInfo GetWebInfo()
        {
            WebInfo info = new WebInfo(WebInfo.XML_TYPE.INTERNAL);
            List<WebInfoCat> webcatsIn = info.Cats;
    
             //默认网站数据
            WebInfo webinfo = new WebInfo();

            if (webcatsIn != null)
            {
                foreach (WebInfoCat cat in webcatsIn)
                {
                    webinfo.Add(cat);

                }
            }
            return webinfo;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        public DataTable GetDataSource()
        { 
            DataTable webBanTable = new DataTable();
            webBanTable.Columns.Add("ParentFieldName");
            webBanTable.Columns.Add("KeyFieldName");
            webBanTable.Columns.Add("name", typeof(string));
            webBanTable.Columns.Add("keyword", typeof(string));
            webBanTable.Columns.Add("itemid", typeof(string));
            webBanTable.Columns.Add("type", typeof(int));
            webBanTable.Columns.Add("typename", typeof(string));
            List<WebInfoCat> webs = this.GetWebInfo().Cats;            
            // No categories yields null rather than an empty table.
            if(webs == null || webs.Count == 0)
            {
                webBanTable = null;
            }
            else
            {
                DataRow root = webBanTable.NewRow();
                root["name"] = webName;
                root["KeyFieldName"] = webName;
                root["ParentFieldName"] = null;
                root["type"] = 1;
                webBanTable.Rows.Add(root);
                foreach (WebInfoCat web in webs)
                {
                    DataRow typeRow = webBanTable.NewRow();
                    typeRow["name"] = web.Name;
                    typeRow["KeyFieldName"] = web.Name;
                    typeRow["ParentFieldName"] = webName;
                    typeRow["type"] = 2;
                    foreach (WebInfoItem item in web.Items)
                    {
                        DataRow itemRow = webBanTable.NewRow();
                        itemRow["name"] = item.Name;
                        itemRow["keyword"] = item.KeyWords;
                        itemRow["itemid"] = item.ID;
                        // A website row's key is its ID and its parent is the category name, so a
                        // website's parent key matches its category row's key.
                        itemRow["KeyFieldName"] = item.ID;
                        itemRow["ParentFieldName"] = web.Name;
                        itemRow["typename"] = web.Name;
                        itemRow["type"] = 3;
                        webBanTable.Rows.Add(itemRow);
                        // The category keyword collects its websites' IDs, each followed by ";".
                        // The column starts as DBNull, which concatenates as empty text, so IDs a
                        // and b give "a;b;".
                        typeRow["keyword"] = typeRow["keyword"]+item.ID+";";
                     }
                    // The category row is added after its websites, so websites come before their
                    // parent in row order.
                    webBanTable.Rows.Add(typeRow);
                }                
            }
            return webBanTable;
        }
    }
}
