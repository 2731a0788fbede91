using System.Collections.Generic;
using NSEC.Core.PO;

namespace NSEC.Core.Models.Others
{
    /// <summary>
    /// 待弹出的提示队列（GlobalState 等放入，AlertPopForm 逐条取出）
    /// </summary>
    public class Popups
    {
        private static Popups instance;
        /// <summary>
        /// Every access locks the queue, so adding and taking can happen on different threads.
        /// Entries come out in the order they were added.
        /// </summary>
        private readonly Queue<PopupsInfo> queue = new Queue<PopupsInfo>();

        private Popups() { }

        public static Popups GetInstance()
        {
            return instance ?? (instance = new Popups());
        }

        /// <summary>
        /// 放入一条提示的副本
        /// </summary>
        public void AddPopups(PopupsInfo info)
        {
            lock (queue)
            {
                // The copy keeps later changes to the caller's object out of the queued entry. A
                // field added to PopupsInfo must be copied here too.
                queue.Enqueue(new PopupsInfo { title = info.title, content = info.content, uid = info.uid, image = info.image, type = info.type });
            }
        }

        /// <summary>
        /// 取出最早的一条，没有时返回 null
        /// </summary>
        public PopupsInfo GetPopups()
        {
            lock (queue)
            {
                return queue.Count > 0 ? queue.Dequeue() : null;
            }
        }
    }
}
