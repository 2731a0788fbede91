/*
 * Supplies a fixed in-memory set of device records. DevData.infos builds the list from literal
 * values each time it is called, and DevInfo is the string-only record that holds each entry.
 * Nothing is read from outside, so every call yields rows with the same contents.
 */
using System.Collections.Generic;

namespace FenroVo.Views.PolicySetting
{
	public class DevData
	{
		/// <summary>
		/// Allocates a new list and new DevInfo objects on every call. A caller that adds, removes
		/// or edits rows changes only its own copy, never what a later call returns.
		/// </summary>
		public static List<DevInfo> infos()
		{
			// All rows for one user and IP come together, with the first user's rows listed before
			// the second's. Every row whose state is "0" carries a timestamp text in comment,
			// while every row whose state is "1" carries "-".
			List<DevInfo> lstInfo = new List<DevInfo>()
			{
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "Intel(R) Ethernet Connection 1217-LM", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "Realtek PCle GBE Family Controller", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (IKEv2)", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (IP)", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (IPV6)", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (Network Monitor)", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (PPPOE)", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (PPTP)", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "WAN Miniport (SSTP)", "1", "-"),
                new DevInfo("未分组", "测试1", "192.168.1.2", "1", "VMware Virtual Ethernet Adapter for VMnet1", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "1", "VMware Virtual Ethernet Adapter for VMnet8", "1", "-"),
                new DevInfo("未分组", "测试1", "192.168.1.1", "2", "SampleUser 的 Smartisan M1L", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "2", "SampleUser 的 Smartisan M1L AVRCP 传输适配器", "0", "过期时间 2018-08-17 12:00:00"),
                new DevInfo("未分组", "测试1", "192.168.1.1", "3", "HID Keyboard Device", "0", "过期时间 2018-08-18 10:30:00"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "4", "HID-compliant mouse", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "5", "ST1000NM0011", "1", "-"),
				new DevInfo("未分组", "测试1", "192.168.1.1", "7", "Galaxy S6 edge+", "0", "过期时间 2018-08-18 18:00:00"),
                new DevInfo("未分组", "测试1", "192.168.1.1", "6", "HL-DT-ST DVD-ROM GDRH20N", "1", "-"),
                new DevInfo("未分组", "测试3", "192.168.1.125", "6", "Linux File-CD Gadget USB Device", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "7", "PLK-AK10", "0", "过期时间 2018-08-18 18:00:00"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "5", "hp v1150 USB Device", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "5", "SanDisk SD8TB8U256G1001", "1", "-"),
                new DevInfo("未分组", "测试3", "192.168.1.125", "3", "HID KeyBoard Device", "0", "过期时间 2018-08-18 13:00:00"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "3", "HID KeyBoard Device", "0", "过期时间 2018-08-18 13:00:00"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "Bluetooth Device(Personal Area Network)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "Bluetooth Device(RFCOMM Protocol TDI)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "Qualcomm Atheros QCA9377 Wireless Netword Adapter", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "Realtek PcIe GBE Family Controller", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (IKEv2)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (IP)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (IPV6)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (Network Monitor)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (PPPOE)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (PPTP)", "1", "-"),
				new DevInfo("未分组", "测试3", "192.168.1.125", "1", "WAN Miniport (SSTP)", "1", "-")
			};
			return lstInfo;
		}
	}
	/// <summary>
	/// Plain mutable record for one device row. Every column is a string, so codes and flags must
	/// be compared as text, for example state == "0" rather than the number 0.
	/// </summary>
	public class DevInfo
	{
		/// <summary>
		/// Copies each argument into the property of the same name, in parameter order, with no
		/// checks. Null or empty values are stored exactly as given.
		/// </summary>
		public DevInfo(string dept_name, string user_name, string ip, string Type, string message, string state, string comment)
		{
			this.dept_name = dept_name;
			this.user_name = user_name;
			this.ip = ip;
			this.Type = Type;
			this.message = message;
			this.state = state;
			this.comment = comment;
		}
		public string dept_name { get; set; }
		public string user_name { get; set; }
		public string ip { get; set; }
		/// <summary>
		/// Holds a numeric code kept as text. In the sample rows it ranges from "1" to "7", and
		/// several rows share each value.
		/// </summary>
		public string Type { get; set; }
		public string message { get; set; }
		/// <summary>
		/// In the sample data this is "1" or "0", and comment follows it as described in infos.
		/// </summary>
		public string state { get; set; }
		public string comment { get; set; }
	}
}
