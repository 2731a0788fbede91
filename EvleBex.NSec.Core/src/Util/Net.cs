using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace EvleBex.NSec.Core.Util
{
    public static class Net
    {
        /// <summary>
        /// 第一块已启用、非回环网卡的 IPv4 地址，没有时返回 127.0.0.1
        /// </summary>
        public static string GetLocalActivateIP()
        {
            // Interfaces are taken in enumeration order. The first one that is up and not
            // loopback, with an IPv4 address, wins; IPv6 addresses are skipped.
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (nic.OperationalStatus != OperationalStatus.Up || nic.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                foreach (UnicastIPAddressInformation addr in nic.GetIPProperties().UnicastAddresses)
                {
                    if (addr.Address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return addr.Address.ToString();
                    }
                }
            }
            return "127.0.0.1";
        }
    }
}
