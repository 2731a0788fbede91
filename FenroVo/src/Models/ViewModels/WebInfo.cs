/*
 * Models a website list as items grouped into named categories inside a WebInfo. A WebInfo can
 * load its categories from webs.xml or selfwebs.xml under the application's config folder. The Add
 * overloads group by category name, either appending to an existing category or creating a new
 * one. Load sets the category list to null when the file is missing, so Cats may be null; both Add
 * overloads recreate the list if it is.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// 网站信息 ID, Name, Keywords
    /// </summary>
    public class WebInfoItem
    {
        #region 字段成员
        /// <summary>
        /// The cat field holds the category name that WebInfo.Add(WebInfoItem) uses to find the
        /// item's group.
        /// </summary>
        private string id;
        private string cat;
        private string name;
        private string keywords;
        #endregion

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public WebInfoItem()
        {

        }

        #region 构造函数参数
        public string ID
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Cat
        {
            get
            {
                return cat;
            }

            set
            {
                cat = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        public string KeyWords
        {
            get
            {
                return keywords;
            }

            set
            {
                keywords = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// 网站类别 Old Car, New Car, Video
    /// </summary>
    public class WebInfoCat
    {
        #region 字段成员
        private string name;
        /// <summary>
        /// The list is created with the object, so Add and Merge never meet a null list.
        /// </summary>
        private List<WebInfoItem> items = new List<WebInfoItem>();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">名称</param>
        public WebInfoCat(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// 添加网站信息
        /// </summary>
        /// <param name="item">WebInfoItem类</param>
        public void Add(WebInfoItem item)
        {
            items.Add(item);
        }

        /// <summary>
        /// 合并网站类别集合
        /// </summary>
        /// <param name="cat">WebInfoCat类</param>
        public void Merge(WebInfoCat cat)
        {
            // Merge appends without removing duplicates, so an item present in both categories
            // appears twice. The item objects are shared, not copied.
            foreach (WebInfoItem item in cat.Items)
            {
                items.Add(item);
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
        }

        /// <summary>
        /// 网站信息集合
        /// </summary>
        public List<WebInfoItem> Items
        {
            get
            {
                return items;
            }
        }
    }

    /// <summary>
    /// 网站信息 webs.xml, selfwebs.xml
    /// </summary>
    public class WebInfo
    {
        #region 字段成员

        private string xmlPath;
        /// <summary>
        /// Starts empty but is set to null by Load when the XML file is missing.
        /// </summary>
        private List<WebInfoCat> cats = new List<WebInfoCat>();
        #endregion

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public WebInfo()
        {
        }

        /// <summary>
        /// 自定义构造函数(已xml取初始化数据)
        /// </summary>
        /// <param name="xmlPath"></param>
        public WebInfo(string xmlPath)
        {
            this.xmlPath = xmlPath;
            // The file is read right away, so this constructor throws if the XML is malformed.
            Load();
        }

        /// <summary>
        /// 自定义构造函数(已xml取初始化数据)
        /// </summary>
        /// <param name="type"></param>
        public WebInfo(XML_TYPE type)
        {
            if (type == XML_TYPE.INTERNAL)
            {
                // INTERNAL selects webs.xml and SELF selects selfwebs.xml. Any other value leaves
                // xmlPath null, for which File.Exists is false, so Cats becomes null.
                xmlPath = string.Format(@"{0}\config\webs.xml", Application.StartupPath);
            }
            else if (type == XML_TYPE.SELF)
            {
                xmlPath = string.Format(@"{0}\config\selfwebs.xml", Application.StartupPath);
            }
            Load();
        }

        /// <summary>
        /// 按WebInfoItem添加网站
        /// </summary>
        /// <param name="item">WebInfoItem类</param>
        public void Add(WebInfoItem item)
        {
            if (cats == null)
                cats = new List<WebInfoCat>();
            foreach (WebInfoCat cat in cats)
            {
                // Names are compared with case-sensitive ordinal equality. A null item.Cat throws
                // NullReferenceException.
                if (item.Cat.Equals(cat.Name))
                {
                    cat.Add(item);
                    return;
                }
            }
            // The first item of an unseen category creates that category.
            WebInfoCat webCat = new WebInfoCat(item.Cat);
            webCat.Add(item);
            cats.Add(webCat);
        }

        /// <summary>
        /// 按WebInfoCat添加网站
        /// </summary>
        /// <param name="catNew">WebInfoCat类</param>
        public void Add(WebInfoCat catNew)
        {
            if (cats == null)
                cats = new List<WebInfoCat>();
            foreach (WebInfoCat cat in cats)
            {
                if (catNew.Name.Equals(cat.Name))
                {
                    // On a match, catNew's items are copied into the existing category and catNew
                    // itself is not kept.
                    cat.Merge(catNew);
                    return;
                }
            }
            // Otherwise catNew is stored by reference, so later changes to it show up in this
            // WebInfo.
            cats.Add(catNew);
        }

        /// <summary>
        /// WebInfoCat类集合
        /// </summary>
        public List<WebInfoCat> Cats
        {
            get
            {
                // Returns the live list, which may be null after Load.
                return cats;
            }
        }

        /// <summary>
        /// 从xml文件加载网站信息
        /// </summary>
        /// <returns>true:成功 false:失败</returns>
        private bool Load()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            // Load returns true when the file is missing and false after reading it; neither
            // constructor uses the value.
            if (!File.Exists(xmlPath))
            {
                cats = null;
                return true;
            }
            doc.Load(xmlPath);
            // Expects a Webs root whose children are categories with a name attribute. Each
            // category's children are items with id, name and keyword attributes, and a missing
            // attribute throws from Load.
            XmlNodeList nodes = doc.SelectSingleNode("Webs").ChildNodes;
            foreach (XmlNode node in nodes)
            {
                WebInfoCat cat = new WebInfoCat(node.Attributes["name"].Value);
                foreach (XmlNode item in node)
                {
                    WebInfoItem webItem = new WebInfoItem();
                    webItem.Cat = node.Attributes["name"].Value;
                    webItem.ID = item.Attributes["id"].Value;
                    webItem.Name = item.Attributes["name"].Value;
                    webItem.KeyWords = item.Attributes["keyword"].Value;
                    cat.Add(webItem);
                }
                // Loaded categories are appended directly, so duplicate names in the file stay
                // separate, unlike with Add.
                cats.Add(cat);
            }
            return false;
        }

        /// <summary>
        /// 保存到xml文件
        /// </summary>
        /// <returns>true:成功 false:失败</returns>
        public bool Save()
        {
            return false;
        }

        /// <summary>
        /// Chooses which config file the XML_TYPE constructor loads.
        /// </summary>
        public enum XML_TYPE
        {
            /// <summary>
            /// 内置网站信息
            /// </summary>
            INTERNAL,

            /// <summary>
            /// 自定义网站信息
            /// </summary>
            SELF
        }
    }
}
