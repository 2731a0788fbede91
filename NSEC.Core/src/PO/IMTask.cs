using System;
using System.Xml.Serialization;
using System.Collections.Generic;
namespace NSEC.Core.PO
{
    /// <summary>
    /// 消息任务
    /// </summary>
    [Serializable]
    public class IMTasks
    {
        /// <summary>
        /// 所有消息 任务
        /// </summary>
        public List<IMTask> tasks = new List<IMTask>(); 
    }
    /// <summary>
    /// 消息任务
    /// </summary>
    [Serializable]
    public class IMTask
    {
        [XmlAttribute]
        public string id;           // 唯一标识
        [XmlAttribute]
        public String time;         // 消息发布时间
        [XmlAttribute]
        public String sender;       // 消息发送用户
        [XmlAttribute]
        public String title;        // 消息标题
        [XmlAttribute]
        public String content;      // 消息内容
        /// <summary>
        /// 未读用户id
        /// </summary>
        public List<string> unread = new List<string>();
        /// <summary>
        /// 已读用户id
        /// </summary>
        public List<string> readed = new List<string>();
    }

}
