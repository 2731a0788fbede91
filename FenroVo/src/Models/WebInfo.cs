/*
 * Models a website catalog as categories (WebInfoCat) that hold website entries (WebInfoItem). A
 * WebInfo built from a path or an XML_TYPE loads its file at once. Load expects a Webs root whose
 * children carry a name attribute and whose grandchildren carry id, name and keyword. Both Add
 * overloads group by exact category name, reusing a matching category. A missing file leaves Cats
 * null, which callers check before use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace FenroVo.Models
{
    /**
     * 网站信息数据项，包括网站名称、分类、关键字等
     */
    public class WebInfoItem
    {
        private string id; //网站id      
        /// <summary>
        /// WebInfo.Add(WebInfoItem) groups by this value, so it must not be null there.
        /// </summary>
        private string cat; //网站分类
        private string name; //网站名称
        private string keywords; //网站关键字

        public WebInfoItem()
        {

        }

        public string ID
        {
            get
            {
                return id;
            }
            set
            {
                this.id = value;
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
                this.cat = value;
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
                this.name = value;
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
                this.keywords = value;
            }
        }
    }

    /**
     * 网站分类数据项，按照分类存储其下的网站
     */
    public class WebInfoCat
    {
        private string name; //网站类别名称
        private List<WebInfoItem> items = new List<WebInfoItem>(); //网站具体信息
        //构造方法
        public WebInfoCat(string name)
        {
            this.name = name;
        }
        public void Add(WebInfoItem item)
        {
            items.Add(item);
        }

        /// <summary>
        /// Appends every item from cat without checking for duplicates, so an item present in both
        /// lists ends up twice.
        /// </summary>
        public void Merge(WebInfoCat cat)
        {
            foreach (WebInfoItem item in cat.Items)
            {
                items.Add(item);
            }
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Returns the live list, so callers' changes affect this category.
        /// </summary>
        public List<WebInfoItem> Items
        {
            get { return items; }
        }

    }

    /**
     * 网站信息对象
     * 此对象读取xml的不同路径来判断预设与自定义的区分
     */
    public class WebInfo
    {
        #region 成员

        //xml路径
        private string xmlPath;

        /// <summary>
        /// Set to null by Load when the file is missing; both Add overloads recreate it.
        /// </summary>
        private List<WebInfoCat> cats = new List<WebInfoCat>();

        #endregion

        #region 构造方法

        public WebInfo()
        {
        }

        public WebInfo(string xmlPath)
        {
            this.xmlPath = xmlPath;
            // A null path makes File.Exists return false, so cats becomes null.
            Load();
        }

        /// <summary>
        /// INTERNAL reads config\webs.xml and SELF reads config\selfwebs.xml, both under StartupPath.
        /// </summary>
        public WebInfo(XML_TYPE type)
        {
            // Any other enum value leaves xmlPath null, so Load sets cats to null.
            if (type == XML_TYPE.INTERNAL)
            {
                xmlPath = string.Format(@"{0}\config\webs.xml", Application.StartupPath);
            } 
            else if (type == XML_TYPE.SELF)
            {
                xmlPath = string.Format(@"{0}\config\selfwebs.xml", Application.StartupPath);
            }
            Load();
        }

        #endregion

        #region 方法

        public void Add(WebInfoItem item)
        {
            if (cats == null)
                cats = new List<WebInfoCat>();
            foreach (WebInfoCat cat in cats)
            {
                // The match is exact and case-sensitive; with no match, a new category is created
                // for the item.
                if (item.Cat.Equals(cat.Name))
                {
                    cat.Add(item);
                    return;
                }
            }
            WebInfoCat itemcat = new WebInfoCat(item.Cat);
            itemcat.Add(item);
            cats.Add(itemcat);

        }

        //添加新分类
        public void Add(WebInfoCat catNew)
        {
            if (cats == null)
                cats = new List<WebInfoCat>();
            foreach (WebInfoCat curr in cats)
            {
                // On a name match, catNew's items are copied in and catNew itself is not kept.
                // Otherwise catNew is stored by reference.
                if (catNew.Name.Equals(curr.Name))
                {
                    curr.Merge(catNew);
                    return;
                }
            }
            cats.Add(catNew);
        }
        #endregion

        #region 公用属性

        public List<WebInfoCat> Cats
        {
            get
            {
                return cats;
            }
        }
        #endregion

        #region 私有方法
        /**
         * 读取网站信息xml文件
         * @return 文件是否不存在
         */
        private bool Load()
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Returns true only for a missing file.
            if (!File.Exists(xmlPath))
            {
                cats = null;
                return true;
            }
            xmlDoc.Load(xmlPath);
            // A missing Webs root throws NullReferenceException, and bad XML throws XmlException;
            // either one leaves the constructor.
            XmlNodeList nodes = xmlDoc.SelectSingleNode("Webs").ChildNodes; //Webs
            foreach (XmlNode node in nodes)  //Webs
            {//网站分类的名称
                WebInfoCat cat = new WebInfoCat(node.Attributes["name"].Value);
                foreach (XmlNode child in node)  //webItem
                {
                    WebInfoItem item = new WebInfoItem();
                    item.Cat = node.Attributes["name"].Value;
                    item.ID = child.Attributes["id"].Value;
                    item.Name = child.Attributes["name"].Value;
                    item.KeyWords = child.Attributes["keyword"].Value;
                    cat.Add(item);
                }
                // Unlike Add, Load does not merge repeated category names; each Webs child becomes
                // its own category.
                cats.Add(cat);
            }

            return false;
        }


        public bool Save()
        {
            return false;
        }


        public enum XML_TYPE
        {
            /**
             * 产生实际Xml文件的类型
             * 系统内置
             * 用户自定义
             */
            INTERNAL,
            SELF
        }


        #endregion
    }
}
