/*
 * XmlSerializer data: each task writes id and content as attributes and uids as elements, and
 * IMTasks holds the task list.
 */
using System.Collections.Generic;
using System;
using System.Xml.Serialization;

namespace EvleBex.NSec.Common.PO.Operations
{
    [Serializable()]
    public class IMTask
    {
        /// <summary>
        /// XmlSerializer requires this public parameterless constructor.
        /// </summary>
        public IMTask()
        {

        }

        [XmlAttribute]
        public string id;
        [XmlAttribute]
        public string content;
        public List<string> uids = new List<string>();
    }

    [Serializable()]
    public class IMTasks
    {

                public List<IMTask> tasks = new List<IMTask>();
    }
}
