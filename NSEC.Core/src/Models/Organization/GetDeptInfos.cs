/*
 * Holds one department node for a tree view: its id, parent id and name, with ImageIndex starting
 * at 1 from the constructor.
 */
namespace NSEC.Core.Models.Organization
{
    public class GetDeptInfos
    {
        public GetDeptInfos()
        {
            this.ImageIndex = 1;
        }

        #region Property(Public)
        public string Id
        {
            get;
            set;
        }
        //给父节点赋的值，可用于树形菜单修改上级等操作
        public string Parent
        {
            get;
            set;
        }
        public string Name
        {
            get;
            set;
        }
        public int ImageIndex
        {
            get;
            set;
        }
        #endregion    
    }
}
