/*
 * Holds three field-name strings for a key, a parent link and a name, set either by the
 * constructor or later through the properties.
 */
namespace FenroVo.Views.Setting
{
    public class PermissionPara
    {

        public PermissionPara()
        {

        }
        /// <summary>
        /// Stores the arguments in key, parent, name order without checks, so null or empty values
        /// are kept as given.
        /// </summary>
        public PermissionPara(string key, string parent, string name)
        {
            this.KeyFieldName = key;
            this.ParentFieldName = parent;
            this.Name = name;
        }
        public string KeyFieldName { get; set; }
        /// <summary>
        /// 节点关联字段
        /// </summary>
        public string ParentFieldName { get; set; }
        /// <summary>
        /// 字段名
        /// </summary>
        public string Name { get; set; }
    }
}
