// Stand-in for System.ServiceProcess.ServiceController (the Windows service control manager, which
// Linux has not; Mono's GetServices throws NotImplementedException there), compiled into TSMgr.exe.
// Only what ServerCtrl calls. The one service of this product, TSMgrSvc, counts as installed when
// its stand-in (stubs/TSMgrSvc, bin/server/TSMgrSvc) stands in the working folder, where the `net`
// stand-in starts it.
using System.IO;

namespace System.ServiceProcess
{
    class ServiceController
    {
        public string ServiceName { get; private set; }

        public static ServiceController[] GetServices()
        {
            if (!File.Exists("TSMgrSvc"))
                return new ServiceController[0];
            return new[] { new ServiceController { ServiceName = "TSMgrSvc" } };
        }
    }
}
