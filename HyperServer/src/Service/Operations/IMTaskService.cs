/*
 * Keeps a list of message tasks, each with lists of uids that have and have not yet read it, and
 * saves the whole list as XML to imtask.db after every change. The single instance loads the file
 * when first created, drops tasks that no uid still has to read, and rewrites the file. SetIMData
 * adds a task, GetIMData gives a uid its unread tasks and moves that uid to the read list, and
 * DeletePC removes a uid from every task. All of these run under one lock, so changes and file
 * writes happen one at a time.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using HyperServer.PO;
using System.IO;
using NSEC.Util;
using Common;

namespace HyperServer.Service.Operations
{
    /// <summary>
    /// 消息通知服务
    /// 支持消息推送和消息拉取
    /// </summary>
    internal class IMTaskService
    {
        /// <summary>
        /// The path is built with backslashes from ServerProfile.TSData when the instance is
        /// created.
        /// </summary>
        private readonly string IMTaskFile = string.Format("{0}\\static\\data\\imtask.db", ServerProfile.TSData);
        private readonly IMTasks tasks = new IMTasks();
        private readonly object synLock = new object();

        /// <summary>
        /// A missing file leaves the empty list from the field initializer; a file that fails to
        /// open or deserialize is logged, and the tasks stay as they were before the failure.
        /// </summary>
        private IMTaskService()
        {
            lock (synLock)
            {
                try
                {
                    if (File.Exists(IMTaskFile))
                    {
                        Stream stream = new FileStream(IMTaskFile, FileMode.Open, FileAccess.Read);
                        XmlSerializer xmlSerializer = new XmlSerializer(typeof(IMTasks));
                        this.tasks = (IMTasks)xmlSerializer.Deserialize(stream);
                        stream.Close();
                        //清理掉已经完全送达的消息，已经完全送达指的是unread消息已经空了
                        for (int i = tasks.tasks.Count - 1; i >= 0; i--)
                        {
                            if (tasks.tasks[i].unread.Count == 0)
                            {
                                tasks.tasks.RemoveAt(i);
                            }
                        }
                        // The file is rewritten at once, so the pruned tasks are not loaded again.
                        Dump();
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTaskService!IMTaskService crashed. Message:" + e.Message);
                }
            }
        }



        //定义单件模式
        private static IMTaskService instance = null;
        //提供唯一一个全局实例
        public static IMTaskService GetInstance()
        {
            // A static lock guards creation, so only one instance loads the file.
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new IMTaskService();
                }
            }
            return instance;
        }

        public void DeletePC(string uid)
        {
            lock (synLock)
            {
                try
                {
                    foreach (IMTask task in tasks.tasks)
                    {
                        // Each removal from the list being enumerated is followed straight away by
                        // break, so the enumerator is never advanced after the change; only the
                        // first matching uid in each list is removed.
                        foreach (string temp_uid in task.unread)
                        {
                            if (uid.Equals(temp_uid))
                            {
                                task.unread.Remove(temp_uid);
                                break;
                            }
                        }
                        foreach (string temp_uid in task.readed)
                        {
                            if (uid.Equals(temp_uid))
                            {
                                task.readed.Remove(temp_uid);
                                break;
                            }
                        }
                    }
                    // The file is saved even when no uid matched.
                    Dump();
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTaskService!DeletePC crashed. Message:" + e.Message);
                }
            }
        }

        public IMDatas GetIMData(string uid)
        {
            IMDatas drvDatas = new IMDatas();
            lock (synLock)
            {
                try
                {
                    foreach (IMTask task in tasks.tasks)
                    {
                        foreach (string temp_uid in task.unread)
                        {
                            if (uid.Equals(temp_uid))
                            {
                                IMData data = new IMData();
                                data.id = task.id;
                                data.sender = task.sender;
                                data.title = task.title;
                                data.content = task.content;
                                data.time = task.time;
                                drvDatas.lstData.Add(data);
                                // Moving the uid from unread to read means the same task is not
                                // returned to it again; tasks with no unread uid left are dropped
                                // only at the next load.
                                task.unread.Remove(temp_uid);
                                task.readed.Add(temp_uid);
                                break;
                            }
                        }
                    }
                    Dump();
                }
                catch (Exception e)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "IMTaskService!GetIMData crashed. Message:" + e.Message);
                }
            }
            // Holds an empty list when the uid has nothing unread, or whatever was gathered before
            // an exception.
            return drvDatas;
        }

        /// <summary>
        /// The task is stored as given, and Dump's own catch keeps file errors from reaching the
        /// caller.
        /// </summary>
        public void SetIMData(IMTask task)
        {
            lock (synLock)
            {
                tasks.tasks.Add(task);
                Dump();
            }
        }

        /// <summary>
        /// Overwrites the file with the full current list, since FileMode.Create truncates earlier
        /// content. Errors are swallowed, so the list in memory stays current even when the file is
        /// not; callers hold synLock, which keeps two writes from overlapping.
        /// </summary>
        private void Dump()
        {
            try
            {
                Stream stream = new FileStream(IMTaskFile, FileMode.Create, FileAccess.ReadWrite);
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(IMTasks));
                xmlSerializer.Serialize(stream, tasks);
                stream.Close();
            }
            catch
            {;}
        }

        //private members
        private static readonly object locker = new object();
    }
}
