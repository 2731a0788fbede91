using System.Collections;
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
    }
}
