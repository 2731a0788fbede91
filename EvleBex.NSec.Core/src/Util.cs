/*
 * Supplies two static lookups: a server URL built from the configured server IP, and a product
 * GUID kept in the local-machine registry, which is generated and stored when none can be read.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Win32;  
namespace EvleBex.NSec.Core.Services
{
    public class Helper
    {      
        public static string GetHttpUrl()
        {
            string servIp = LocalConfig.GetInstance().GetServIP();
            // A missing IP yields null rather than a URL with an empty host.
            if (servIp == null)
            {
                return null;
            }
            string RmUrl = string.Format("http://{0}:8080/nsec", servIp);
            return RmUrl;
        }
        public static string GetProductGUID()
        {
            string GUID = Guid.NewGuid().ToString("D");
            try
            {             
                RegistryKey  localmachine =  Registry.LocalMachine.CreateSubKey("SOFTWARE").CreateSubKey("EvleBex").CreateSubKey("NSec").CreateSubKey("Console");
                // A missing value makes GetValue return null, so ToString throws and the catch
                // stores the freshly generated GUID instead.
                GUID = localmachine.GetValue("guid").ToString();
            }
            catch
            {
                RegistryKey localmachine = Registry.LocalMachine.CreateSubKey("SOFTWARE").CreateSubKey("EvleBex").CreateSubKey("NSec").CreateSubKey("Console");
                localmachine.SetValue("guid", GUID);
            }

            return GUID;
        }
       
      
    }
}
