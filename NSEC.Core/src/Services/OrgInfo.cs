/*
 * Describes an organization node with its parent ID, name, image and type, which default to image
 * 1 and type 2, and supports shallow copies.
 */
using System;

namespace NSEC.Core.Services
{
    public class OrgInfo : ICloneable
    {
        public OrgInfo()
        {
            Image = 1;
            Type = 2;
        }

        public string ID { get; set; }
        public string Parent { get; set; }
        public int Image { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        /// <summary>
        /// 类型关联键
        /// </summary>
        public string Additional { get; set; }

        public object Clone()
        {
            // The copy is shallow, but every member is a string or an int, so setting properties
            // on the copy leaves the original unchanged.
            return MemberwiseClone();
        }
    }
}
