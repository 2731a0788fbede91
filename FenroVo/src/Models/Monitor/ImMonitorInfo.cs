/*
 * Holds chat-monitoring data in memory. A LocalInfo for one own account keeps a Hashtable from
 * each other party's account to an OtherInfo, and each OtherInfo keeps its MessageInfo entries in
 * the order they were added. Callers register a party with AddOther, fetch it with GetOther, then
 * append messages through OtherInfo.Add.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace FenroVo.Models.Monitor
{
    class LocalInfo
    {
        int type = 0;
        string ownaccount;
        string ownnick;
        /// <summary>
        /// Keyed by OtherInfo.Otheraccount. The ImmonOtherInfo property hands out this same table,
        /// so changes made through it show up here.
        /// </summary>
        Hashtable immonOtherInfo = new Hashtable();

        public void AddOther(OtherInfo other)
        {
            // Indexer assignment replaces any entry under the same account, so a second OtherInfo
            // for "a" drops the first one and its messages. A null account throws.
            immonOtherInfo[other.Otheraccount] = other;
        }

        public OtherInfo GetOther(string account)
        {
            // A missing account gives null rather than an exception, so callers must check the
            // result before calling Add on it.
            if (immonOtherInfo.ContainsKey(account))
            {
                return immonOtherInfo[account] as OtherInfo;
            }
            return null;
        }

        public int ChatType
        {
            get { return type; }
            set { type = value; }
        }

        public string Ownaccount
        {
            get  { return ownaccount; }
            set { ownaccount = value; }
        }
        
        public string Ownnick
        {
            get { return ownnick; }
            set { ownnick = value; }
        }

        public Hashtable ImmonOtherInfo
        {
            get { return immonOtherInfo; }
        }
    }

    class OtherInfo
    {
        string otheraccount;

        public string Otheraccount
        {
            get  { return otheraccount; }
            set { otheraccount = value; }
        }
        string othernick;

        public string Othernick
        {
            get { return othernick; }
            set { othernick = value; }
        }
        /// <summary>
        /// Kept in the order Add was called. MessageItem returns this live list, not a copy.
        /// </summary>
        List<MessageInfo> messageItem = new List<MessageInfo>();

        public void Add(MessageInfo item)
        {
            messageItem.Add(item);
        }

        public List<MessageInfo> MessageItem
        {
            get { return messageItem; }
        }
    }

    class MessageInfo
    {
        public bool Receive
        {
            get;
            set;
        }

        public string ChatMessage
        {
            get;
            set;
        }

        public DateTime ChatTime
        {
            get;
            set;
        }

        public string Otheraccount
        {
            get;
            set;
        }

        public string Othernick
        {
            get;
            set;
        }

        public string Ownaccount
        {
            get;
            set;
        }

        public string Ownnick
        {
            get;
            set;
        }
    }
}
