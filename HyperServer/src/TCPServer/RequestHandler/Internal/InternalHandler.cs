/*
 * Parses an XML request body rooted at internal, fills an InternalLogData from the attributes of
 * its first item child and saves it via InternalDao.SaveInternalLog; the response is marked
 * successful only when at least one row was inserted, and is otherwise returned as newly
 * constructed.
 */
using System;
using Common.PO;
using ServerCore.PO;
using NSEC.Util;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.Internal
{
    static class InternalHandler
    {
        #region Save Internal message

        public static ResponseInfo SaveInternalHandler(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();
            XmlDocument xmldoc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the body are not fetched.
            xmldoc.XmlResolver = null;
            xmldoc.Load(req.body);
            XmlElement xmlnode = (XmlElement)xmldoc.SelectSingleNode("internal");
            if (xmlnode != null && xmlnode.HasChildNodes)
            {
                // get item message
                XmlElement item = (XmlElement)xmlnode.SelectSingleNode("item");
                if (item != null && item.HasAttributes)
                {
                    InternalLogData mlog = new InternalLogData();
                    mlog.Uid = item.GetAttribute("uid");
                    // A non-integer type attribute makes int.Parse throw, and nothing here catches
                    // it.
                    mlog.Type = (InternalType)int.Parse(item.GetAttribute("type"));
                    mlog.Message = item.GetAttribute("message");
                    mlog.Time = item.GetAttribute("time");
                    mlog.Additional = item.GetAttribute("additional");

                    // save internal log 
                    if (InternalDao.SaveInternalLog(mlog) > 0)
                    {
                        resp.error = TSError.TS_ERROR_SUCCESS;
                    }
                }
            }

            return resp;
        }
        #endregion
    }
}
