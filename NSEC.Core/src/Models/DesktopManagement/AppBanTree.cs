/*
 * Loads the banned-program catalogue from apps.xml in the config directory into an in-memory tree
 * of named categories, each holding SoftInfoItem entries. AppBanTree reads the file once, in its
 * constructor. Its Cats stays null when the file is absent, and the Add and Remove methods handle
 * that null state. SoftBanListData flattens the tree into a three-level DataTable: a fixed root
 * row, one row per category and one per item, linked through KeyFieldName and ParentFieldName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace NSEC.Core.Models.DesktopManagement
{
    public class SoftInfoCat
    {
        private string name;
        /// <summary>
        /// The list starts empty and is exposed live through Items, so callers can change it
        /// directly as well as through Add, Remove and Merge.
        /// </summary>
        private List<SoftInfoItem> items = new List<SoftInfoItem>();

        public SoftInfoCat(string name)
        {
            this.name = name;
        }
        public void Add(SoftInfoItem item)
        {
            items.Add(item);
        }
        public void Remove(SoftInfoItem item)
        {
            // List.Remove drops the first element equal to item and does nothing if none matches.
            items.Remove(item);
        }
        /// <summary>
        /// Every item of the other category is appended without a duplicate check, so merging the
        /// same category twice doubles its items.
        /// </summary>
        public void Merge(SoftInfoCat cat)
        {
            foreach (var item in cat.Items)
            {
                items.Add(item);
            }
        }

        public string Name
        {
            get { return name; }
        }

        public List<SoftInfoItem> Items
        {
            get { return items; }
        }
    }

    public class AppBanTree
    {
        /// <summary>
        /// Null when apps.xml did not exist at construction; otherwise one entry per child of the
        /// Apps root, in file order.
        /// </summary>
        private List<SoftInfoCat> cats = new List<SoftInfoCat>();
        public AppBanTree()
        {
            var filename = string.Format("{0}\\apps.xml", AppProfile.ConfigDir);
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            // A missing file is not an error: Cats becomes null and nothing else is read.
            if (!System.IO.File.Exists(filename))
            {
                this.cats = null;
                return;
            }
            doc.Load(filename);
            var nodes = doc.SelectSingleNode("Apps");
            // Every category node must have a name attribute, and every item node must have id,
            // name, sig and type attributes. A missing attribute makes .Value throw out of the
            // constructor.
            foreach (XmlNode cate in nodes.ChildNodes)
            {
                SoftInfoCat catEntity = new SoftInfoCat(cate.Attributes["name"].Value);
                foreach (XmlNode item in cate)
                {
                    SoftInfoItem itemEntity = new SoftInfoItem();
                    itemEntity.Cat = cate.Attributes["name"].Value;
                    itemEntity.ID = item.Attributes["id"].Value;
                    itemEntity.Name = item.Attributes["name"].Value;
                    itemEntity.Sig = item.Attributes["sig"].Value;
                    itemEntity.Softtype = item.Attributes["type"].Value;
                    catEntity.Add(itemEntity);
                }
                cats.Add(catEntity);
            }
        }

        /// <summary>
        /// The item goes into the first category whose name equals item.Cat. If none matches, or
        /// Cats was null, a new category holding only this item is appended.
        /// </summary>
        public void Add(SoftInfoItem item)
        {
            if (this.cats != null)
            {
                foreach (var cat in cats)
                {
                    if (item.Cat.Equals(cat.Name))
                    {
                        cat.Add(item);
                        return;
                    }
                }
            }
            else
            {
                cats = new List<SoftInfoCat>();
            }
            SoftInfoCat ctEntity = new SoftInfoCat(item.Cat);
            ctEntity.Add(item);

            this.cats.Add(ctEntity);
        }
        /// <summary>
        /// A category whose name already exists is merged into that entry; otherwise it is appended
        /// as a new category.
        /// </summary>
        public void Add(SoftInfoCat catNew)
        {
            if (this.cats == null)
            {
                cats = new List<SoftInfoCat>();
            }
            foreach (var cat in cats)
            {
                if (catNew.Name.Equals(cat.Name))
                {
                    cat.Merge(catNew);
                    return;
                }
            }
            this.cats.Add(catNew);
        }
        public void Remove(SoftInfoItem item)
        {
            if (this.cats == null)
            {
                return;
            }
            foreach (var cat in cats)
            {
                // Stops at the first category that holds an item with the same ID and removes the
                // passed item from that category only.
                if (cat.Items.Any(softitem => item.ID.Equals(softitem.ID)))
                {
                    cat.Remove(item);
                    return;
                }
            }
        }
        public bool Save()
        {
            return false;
        }

        public List<SoftInfoCat> Cats
        {
            get { return cats; }
        }

    }

    public class SoftBanListData
    {
        /// <summary>
        /// Key of the single root row; category rows use it as their parent.
        /// </summary>
        private const string WebName = "软件";

        public DataTable GetDataSource()
        {
            var dt = new DataTable();
            dt.Columns.Add("ParentFieldName");
            dt.Columns.Add("KeyFieldName");
            dt.Columns.Add("name", typeof(string));
            dt.Columns.Add("sig", typeof(string));
            dt.Columns.Add("itemid", typeof(string));
            // The type column marks the level: 1 for the root, 2 for a category, 3 for an item.
            dt.Columns.Add("type", typeof(int));
            dt.Columns.Add("softtype", typeof(string));
            dt.Columns.Add("cat", typeof(string));


            #region 取出树形结构
            AppBanTree bantree = new AppBanTree();
            var cats = bantree.Cats;
            // A missing apps.xml yields null. An existing file with no categories still yields the
            // root row.
            if (cats != null)
            {
                DataRow rowweb = dt.NewRow();
                rowweb["name"] = WebName;
                rowweb["KeyFieldName"] = WebName;
                rowweb["ParentFieldName"] = null;
                rowweb["type"] = 1;
                dt.Rows.Add(rowweb);
                foreach (var cat in cats)
                {

                    DataRow rowcat = dt.NewRow();
                    rowcat["name"] = cat.Name;
                    rowcat["KeyFieldName"] = cat.Name;
                    rowcat["ParentFieldName"] = WebName;
                    rowcat["type"] = 2;
                    dt.Rows.Add(rowcat);

                    foreach (var item in cat.Items)
                    {
                        DataRow rowitem = dt.NewRow();
                        rowitem["name"] = item.Name;
                        rowitem["itemid"] = item.ID;
                        // Categories are keyed by name and items by ID, so these values must not
                        // overlap for the tree links to stay unambiguous.
                        rowitem["KeyFieldName"] = item.ID;
                        rowitem["ParentFieldName"] = cat.Name;
                        rowitem["sig"] = item.Sig;
                        rowitem["softtype"] = item.Softtype;
                        rowitem["cat"] = cat.Name;
                        rowitem["type"] = 3;
                        dt.Rows.Add(rowitem);
                    }
                }
            }
            else
            {
                dt = null;
            }
            #endregion

            return dt;
        }
    }
}
