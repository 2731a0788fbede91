/*
 * Builds a flat DataTable for a three-level website tree from the internal webs.xml, using
 * WebInfo. It has the same root, category and item rows as the software version, linked by
 * KeyFieldName and ParentFieldName. Each category row also gathers its items' IDs in the keyword
 * column. Returns null when there are no categories.
 */
using System.Collections.Generic;
using System.Data;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 网站黑白名单获取数据类 [作用：获取dataTable数据]
    /// </summary>
    class WebBanListData
    {
        #region 字段成员
        private string webName = "网站";
        #endregion

        #region WebInfo网站数据源
        /// <summary>
        /// 读取内部网站信息
        /// </summary>
        /// <returns></returns>
        private WebInfo GetWebInfo()
        {
            // If config\webs.xml is missing, Cats is null, and the loop below is skipped.
            WebInfo webInfoInternal = new WebInfo(WebInfo.XML_TYPE.INTERNAL);
            List<WebInfoCat> cats = webInfoInternal.Cats;
            WebInfo webInfoAll = new WebInfo();
            if (cats != null)
            {
                foreach (WebInfoCat cat in cats)
                {
                    // Copying through WebInfo.Add merges categories that share a name into one
                    // entry.
                    webInfoAll.Add(cat);
                }
            }
            return webInfoAll;
        }

        /// <summary>
        /// 从网站信息获取DataTable数据源
        /// </summary>
        /// <returns></returns> 
        public DataTable GetDataSource()
        {
            DataTable dtable = new DataTable();
            dtable.Columns.Add("ParentFieldName");
            dtable.Columns.Add("KeyFieldName");
            dtable.Columns.Add("name", typeof(string));
            dtable.Columns.Add("keyword", typeof(string));
            dtable.Columns.Add("itemid", typeof(string));
            dtable.Columns.Add("type", typeof(int));
            dtable.Columns.Add("typename", typeof(string));

            List<WebInfoCat> webcats = GetWebInfo().Cats;
            // Callers get null for both a missing list and an empty one.
            if (webcats == null || webcats.Count == 0)
            {
                dtable = null;
                return dtable;
            }
            //网站 节点
            DataRow webInfo = dtable.NewRow();
            webInfo["name"] = webName;
            webInfo["KeyFieldName"] = webName;
            webInfo["ParentFieldName"] = null;
            webInfo["type"] = 1;
            dtable.Rows.Add(webInfo);
            //网站类别集合
            foreach (WebInfoCat cat in webcats)
            {
                DataRow webCat = dtable.NewRow();
                webCat["name"] = cat.Name;
                webCat["KeyFieldName"] = cat.Name;
                webCat["ParentFieldName"] = webName;
                webCat["type"] = 2;
                //网站集合
                foreach (WebInfoItem item in cat.Items)
                {
                    DataRow myWeb = dtable.NewRow();
                    myWeb["name"] = item.Name;
                    myWeb["keyword"] = item.KeyWords;
                    myWeb["itemid"] = item.ID;
                    myWeb["KeyFieldName"] = item.ID;
                    myWeb["ParentFieldName"] = cat.Name;
                    myWeb["typename"] = cat.Name;
                    myWeb["type"] = 3;
                    dtable.Rows.Add(myWeb);
                    // The cell starts as DBNull, which adds to a string as "". Worked example:
                    // items a and b leave "a;b;".
                    webCat["keyword"] = webCat["keyword"] + item.ID + ";";
                }
                // The category row is added after its item rows, so in table order the items come
                // before their category.
                dtable.Rows.Add(webCat);
            }

            return dtable;
        }
        #endregion
    }
}
