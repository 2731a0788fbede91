/*
 * Turns a devices XML request body into NACDevice objects, one per child of the devices root, and
 * hands them to NACDao.SaveNACDeviceInfo. The response is marked successful only when at least one
 * device was parsed and the save reports success.
 */
using System.Collections.Generic;
using ServerCore.PO;
using System.Xml;

namespace HyperServer.TCPServer.RequestHandler.NAC
{
    class NACHandler
    {

        public static ResponseInfo NACDeviceInfo(RequestInfo req)
        {
            ResponseInfo resp = new ResponseInfo();

            List<NAC.PO.NACDevice> lstDevice = new List<NAC.PO.NACDevice>();
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;

            xmldoc.Load(req.body);
            XmlElement xmlnode = (XmlElement)xmldoc.SelectSingleNode("devices");
            if (xmlnode != null && xmlnode.HasChildNodes)
            {
                // Every child is cast to XmlElement without checking its name, so the root is
                // expected to hold only elements, and missing attributes come through as empty
                // strings.
                foreach (XmlNode node in xmlnode.ChildNodes)
                {
                    NAC.PO.NACDevice di = new NAC.PO.NACDevice
                    {
                        id = ((XmlElement)node).GetAttribute("id"),
                        name = ((XmlElement)node).GetAttribute("name"),
                        description = ((XmlElement)node).GetAttribute("description"),
                        mac = ((XmlElement)node).GetAttribute("mac")
                    };
                    lstDevice.Add(di);
                }
            }

            if (lstDevice.Count > 0 && NACDao.SaveNACDeviceInfo(lstDevice))
            {
                resp.error = ServerCore.PO.TSError.TS_ERROR_SUCCESS;
            }

            return resp;
        }
    }
}
