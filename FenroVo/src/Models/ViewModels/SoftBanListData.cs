/*
 * Builds a flat DataTable that describes a three-level tree from the categories of an AppBanTree.
 * The tree has one root row, one row per category and one row per software item. Rows are linked
 * by KeyFieldName and ParentFieldName, and the type column gives the level: 1 for the root, 2 for
 * a category, 3 for an item. When the category list is null, the method returns null rather than
 * an empty table.
 */
using System.Collections.Generic;
using System.Data;
using NSEC.Core.Models.DesktopManagement;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 软件黑白名单获取数据类 [作用：获取dataTable数据]
    /// </summary>
    class SoftBanListData
    {
        #region 字段成员
        /// <summary>
        /// Label and key of the single root row; every category row names it as its parent.
        /// </summary>
        private string webName = "软件";
        #endregion

        #region SoftInfo软件数据源

        public DataTable GetDataSource()
        {
            DataTable dtable = new DataTable();
            dtable.Columns.Add("ParentFieldName");
            dtable.Columns.Add("KeyFieldName");
            dtable.Columns.Add("name", typeof(string));
            dtable.Columns.Add("sig", typeof(string));
            dtable.Columns.Add("itemid", typeof(string));
            dtable.Columns.Add("type", typeof(int));
            //软件类别(1:正常软件 0:异常软件 4:黑名单 16:游戏 32:非法软件)
            dtable.Columns.Add("softtype", typeof(string));
            //软件类别
            dtable.Columns.Add("cat", typeof(string));

            AppBanTree appban = new AppBanTree();
            List<SoftInfoCat> softcats = appban.Cats;
            // Callers must handle a null table here, not just an empty one.
            if (softcats == null)
            {
                dtable = null;
                return dtable;
            }

            //软件 节点
            DataRow webInfo = dtable.NewRow();
            webInfo["name"] = webName;
            webInfo["KeyFieldName"] = webName;
            webInfo["ParentFieldName"] = null;
            webInfo["type"] = 1;
            dtable.Rows.Add(webInfo);
            //软件类别集合
            foreach (SoftInfoCat cat in softcats)
            {
                DataRow webCat = dtable.NewRow();
                webCat["name"] = cat.Name;
                // The category name is its key, and item rows point at it; two categories with the
                // same name would share one key.
                webCat["KeyFieldName"] = cat.Name;
                webCat["ParentFieldName"] = webName;
                webCat["type"] = 2;
                dtable.Rows.Add(webCat);
                //软件集合
                foreach (SoftInfoItem item in cat.Items)
                {
                    DataRow myWeb = dtable.NewRow();
                    myWeb["name"] = item.Name;
                    myWeb["itemid"] = item.ID;
                    // The item ID serves as the key. The sig, softtype and cat columns are filled
                    // only on item rows, so the root and category rows leave them DBNull.
                    myWeb["KeyFieldName"] = item.ID;
                    myWeb["ParentFieldName"] = cat.Name;
                    myWeb["sig"] = item.Sig;
                    myWeb["softtype"] = item.Softtype;
                    myWeb["cat"] = cat.Name;
                    myWeb["type"] = 3;
                    dtable.Rows.Add(myWeb);
                }
            }

            return dtable;
        }
        #endregion
    }
}
