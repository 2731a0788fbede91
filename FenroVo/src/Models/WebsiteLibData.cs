/*
 * Moves the website library between WebInfo objects, DataTables for the UI and the local webs.xml.
 * The readers start from WebInfo(XML_TYPE.INTERNAL), copy its categories into a fresh WebInfo and
 * flatten categories and items into rows with type, name, keyword and id columns. CreateXmlFile
 * takes a table in that same shape, rebuilds the file from it and uploads it. GetWebLib downloads
 * to the same local and server paths that CreateXmlFile writes and uploads.
 */
using System.IO;
using System.Xml;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;
using NSEC.Util;
using System.Windows.Forms;

namespace FenroVo.Models
{
    /// <summary>
    /// Reads and writes the website category library, kept as webs.xml in the config folder under the
    /// startup path, and exchanges it with the server over NSTP (\static\data\webs.xml).
    /// </summary>
    class WebsiteLibData
    {
        /// <summary>
        /// 获取网站库XML信息
        /// </summary>
        private WebInfo GetWebInfo()
        {
            // Categories from the INTERNAL library are added one by one to a new WebInfo. A null
            // Cats list leaves the new WebInfo with nothing added.
            WebInfo webInfos = new WebInfo(WebInfo.XML_TYPE.INTERNAL);
            List<WebInfoCat> xmlCats = webInfos.Cats;

            WebInfo liens = new WebInfo();
            if (xmlCats != null)
            {
                foreach (WebInfoCat cat in xmlCats)
                {
                    liens.Add(cat);
                }
            }

            return liens;
        }

        /// <summary>
        /// 获取自定义网站类型
        /// </summary>
        public DataTable GetWebTypeData()
        {
            DataTable dtWebType = new DataTable();

            dtWebType.Columns.Add("typename");

            try
            {
                List<WebInfoCat> xmlCats = GetWebInfo().Cats;
                if (xmlCats == null || xmlCats.Count == 0)
                {
                    // No categories gives null rather than an empty table, the same result as an
                    // exception while reading.
                    dtWebType = null;
                }
                else
                {
                    DataRow dr;
                    foreach (WebInfoCat c in xmlCats)
                    {
                        dr = dtWebType.NewRow();
                        dr["typename"] = c.Name;
                        dtWebType.Rows.Add(dr);
                    }
                }
            }
            catch
            {
                dtWebType = null;
            }

            return dtWebType;
        }

        /// <summary>
        /// 获取网站库数据
        /// </summary>
        public bool GetWebLib()
        {
            string serverPath = string.Format("{0}\\config\\webs.xml", Application.StartupPath);

            // The config folder is created first if needed, so the download target's folder
            // exists. The method returns whatever NSTP reports for the download.
            string temp = System.IO.Path.GetDirectoryName(serverPath);

            if (!System.IO.Directory.Exists(temp))
            {
                System.IO.Directory.CreateDirectory(temp);
            }
            return NSTP.TSDownloadFileToFile("\\static\\data\\webs.xml", serverPath, new NSTP_PARA());
        }

        /// <summary>
        /// 绘制自定义网站列表
        /// </summary>
        public DataTable DrawselfwebsList()
        {
            DataTable dtWebs = new DataTable();

            dtWebs.Columns.Add("type");
            dtWebs.Columns.Add("name");
            dtWebs.Columns.Add("keyword");
            dtWebs.Columns.Add("id");

            WebInfo internalWebInfos = new WebInfo(WebInfo.XML_TYPE.INTERNAL);
            List<WebInfoCat> xmlCats = internalWebInfos.Cats;

            // Unlike GetWebInfo(string), an absent category list returns an empty table here, not
            // null.
            if (xmlCats != null)
            {
                WebInfo liens = new WebInfo();
                foreach (WebInfoCat cat in xmlCats)
                {
                    liens.Add(cat);
                }

                DataRow dr;
                // Adds one row per item, grouped by category in library order; a category with no
                // items adds no rows.
                foreach (WebInfoCat cat in liens.Cats)
                {
                    foreach (WebInfoItem item in cat.Items)
                    {
                        dr = dtWebs.NewRow();
                        dr["type"] = cat.Name;
                        dr["name"] = item.Name;
                        dr["keyword"] = item.KeyWords;
                        dr["id"] = item.ID;
                        dtWebs.Rows.Add(dr);
                    }
                }
            }

            return dtWebs;
        }

        /// <summary>
        /// 获取网站相关信息
        /// </summary>
        /// <param name="webId"></param>
        public DataTable GetWebInfo(string webId)
        {
            DataTable dtWebInfo = new DataTable();

            dtWebInfo.Columns.Add("type");
            dtWebInfo.Columns.Add("name");
            dtWebInfo.Columns.Add("keyword");
            dtWebInfo.Columns.Add("id");

            List<WebInfoCat> xmlCats = GetWebInfo().Cats;
            if (xmlCats == null || xmlCats.Count == 0)
            {
                dtWebInfo = null;
            }
            else
            {
                // webId is a semicolon-separated list, and empty pieces are skipped, so "a;;b;"
                // looks up a and b. Rows follow the order of ids in the list, a repeated id gives
                // repeated rows, and an id with no match adds nothing. A null webId throws once
                // categories exist.
                string[] idArray = webId.Split(';');
                DataRow dr;
                foreach (string id in idArray)
                {
                    if (id.Length == 0)
                        continue;

                    foreach (WebInfoCat cat in xmlCats)
                    {
                        foreach (WebInfoItem item in cat.Items)
                        {
                            // Every category is scanned even after a match, so an id found in two
                            // categories gives a row for each.
                            if (item.ID.Equals(id))
                            {
                                dr = dtWebInfo.NewRow();
                                dr["type"] = cat.Name;
                                dr["name"] = item.Name;
                                dr["keyword"] = item.KeyWords;
                                dr["id"] = item.ID;
                                dtWebInfo.Rows.Add(dr);
                            }
                        }
                    }
                }
            }

            return dtWebInfo;
        }

        /// <summary>
        /// 创建XML文件
        /// </summary>
        /// <param name="websitTable"></param>
        public int CreateXmlFile(DataTable websitTable)
        {
            // Collects the distinct type values in first-seen order. Each becomes one Category
            // element, so categories appear in the file in the order of their first row in the
            // table.
            ArrayList arr = new ArrayList();
            foreach (DataRow dr in websitTable.Rows)
            {
                if (!arr.Contains(dr["type"]))
                {
                    arr.Add(dr["type"]);
                }
            }

            try
            {
                string tempFilePath = string.Format("{0}\\config\\webs.xml", Application.StartupPath);
                string path = string.Format("{0}\\config", Application.StartupPath);

                // Any existing webs.xml is deleted before the new one is saved. If building or
                // saving then throws, the local file is already gone and the method returns 1.
                if (Directory.Exists(path))
                {
                    if (System.IO.File.Exists(tempFilePath))
                        System.IO.File.Delete(tempFilePath);
                }
                else
                {
                    Directory.CreateDirectory(path);
                }

                XmlDocument xmldoc = new XmlDocument();
                XmlDeclaration xmldecl = xmldoc.CreateXmlDeclaration("1.0", "UTF-8", null);
                xmldoc.AppendChild(xmldecl);

                XmlElement xmlwebs = xmldoc.CreateElement("Webs");
                xmldoc.AppendChild(xmlwebs);

                foreach (object obj in arr)
                {
                    XmlElement xmlcategory = xmldoc.CreateElement("Category");
                    xmlcategory.SetAttribute("name", obj.ToString());

                    xmlwebs.AppendChild(xmlcategory);

                    // The whole table is rescanned for each category, comparing the type text, so
                    // items keep their table order within a category.
                    foreach (DataRow dr in websitTable.Rows)
                    {
                        if (dr["type"].ToString().Equals(obj.ToString()))
                        {
                            XmlElement xmlItem = xmldoc.CreateElement("item");
                            xmlItem.SetAttribute("id", dr["id"].ToString());
                            xmlItem.SetAttribute("name", dr["name"].ToString());
                            xmlItem.SetAttribute("keyword", dr["keyword"].ToString());
                            xmlcategory.AppendChild(xmlItem);
                        }
                    }
                }

                xmldoc.Save(tempFilePath);

                // The upload goes to the server path that GetWebLib downloads from. A return of 0
                // means saving and the upload call finished without throwing.
                NSTP.TSUploadFile(tempFilePath, "\\static\\data\\webs.xml");

                return 0;
            }
            catch
            {
                return 1;
            }
        }
    }
}
