/*
 * A serializable wrapper that holds a list of IMData entries, empty at first.
 */
using System.Collections.Generic;

namespace HyperServer.PO
{
    [System.Serializable()]
    public class IMDatas
    {
        public List<IMData> lstData = new List<IMData>();
    }
}
