using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace HyperServer.PO
{
    /// <summary>
    /// 消息任务
    /// </summary>
    [Serializable]
    public class IMTask
    {
        [XmlAttribute]
        public string id;           // 唯一标识
        [XmlAttribute]
        public string time;         // 消息发布时间
        [XmlAttribute]
        public string sender;       // 消息发送用户
        [XmlAttribute]
        public string title;        // 消息标题
        [XmlAttribute]
        public string content;      // 消息内容
        /// <summary>
        /// Not attributes, so XmlSerializer writes these lists as child elements.
        /// </summary>
        public List<string> unread = new List<string>();   // 未读用户id
        public List<string> readed = new List<string>();   // 已读用户id
    }

    /// <summary>
    /// 发给终端的一条消息
    /// </summary>
    [Serializable]
    public class IMData
    {
        /// <summary>
        /// Same attributes as IMTask without the read lists.
        /// </summary>
        [XmlAttribute]
        public string id;
        [XmlAttribute]
        public string time;
        [XmlAttribute]
        public string sender;
        [XmlAttribute]
        public string title;
        [XmlAttribute]
        public string content;
    }
}
