using System.Collections;
using System.Collections.Generic;
using System.Xml;
using NSEC.Core.PO;

namespace NSEC.Core.Services
{
    /// <summary>
    /// 按部门归类的终端（部门ID → 终端uid的ArrayList），取自 TerminalPool
    /// </summary>
    public class ComputerPool
    {
        private static ComputerPool instance;

        private ComputerPool() { }

        public static ComputerPool GetInstance()
        {
            return instance ?? (instance = new ComputerPool());
        }

        /// <summary>
        /// Builds a new table on every read from the current TerminalPool list, which may reload
        /// from the database. Maps deptID to an ArrayList of uids in load order, so cache the
        /// result when reading it repeatedly.
        /// </summary>
        public Hashtable DeptInfo
        {
            get
            {
                Hashtable ht = new Hashtable();
                foreach (Terminal t in TerminalPool.GetInstance().GetAllComputers())
                {
                    if (!ht.ContainsKey(t.deptID))
                    {
                        ht[t.deptID] = new ArrayList();
                    }
                    ((ArrayList)ht[t.deptID]).Add(t.uid);
                }
                return ht;
            }
        }

        /// <summary>
        /// 终端uid → Terminal
        /// </summary>
        public Hashtable UserInfo
        {
            get
            {
                Hashtable ht = new Hashtable();
                foreach (Terminal t in TerminalPool.GetInstance().GetAllComputers())
                {
                    // If a uid appears more than once, the last terminal wins.
                    ht[t.uid] = t;
                }
                return ht;
            }
        }

        /// <summary>
        /// 没有该终端时返回 null
        /// </summary>
        public Terminal GetComputer(string uid)
        {
            return TerminalPool.GetInstance().GetComputer(uid);
        }

        public List<Terminal> GetNormalComputers()
        {
            return TerminalPool.GetInstance().GetNormalComputers();
        }

        /// <summary>
        /// deptDtoes/deptDto(id, deptName, computerDtos(uId, userName, pcActiveStatus)...)
        /// </summary>
        public XmlDocument AllComputerInfo
        {
            // One deptDto per dept ID, in the order first seen, with one computerDtos element per
            // terminal beneath it. Example: A(d1), B(d2), C(d1) give d1 holding A and C, then d2
            // holding B.
            get
            {
                XmlDocument doc = new XmlDocument();
                XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("deptDtoes"));
                Hashtable depts = new Hashtable();
                foreach (Terminal t in TerminalPool.GetInstance().GetAllComputers())
                {
                    XmlElement dept = depts[t.deptID] as XmlElement;
                    if (dept == null)
                    {
                        dept = (XmlElement)root.AppendChild(doc.CreateElement("deptDto"));
                        Append(dept, "id", t.deptID);
                        Append(dept, "deptName", t.deptName);
                        depts[t.deptID] = dept;
                    }
                    XmlElement pc = (XmlElement)dept.AppendChild(doc.CreateElement("computerDtos"));
                    Append(pc, "uId", t.uid);
                    Append(pc, "userName", t.userName);
                    Append(pc, "pcActiveStatus", t.status.ToString());
                }
                return doc;
            }
        }

        private static void Append(XmlElement parent, string name, string text)
        {
            // Setting InnerText escapes the text instead of parsing it as markup.
            parent.AppendChild(parent.OwnerDocument.CreateElement(name)).InnerText = text;
        }
    }
}
