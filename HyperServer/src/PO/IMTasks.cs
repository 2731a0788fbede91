/*
 * A serializable wrapper that holds a list of IMTask items, empty at first.
 */
using System.Collections.Generic;

namespace HyperServer.PO
{
    [System.Serializable()]
    public class IMTasks
    {
        public List<IMTask> tasks = new List<IMTask>();
    }
}
