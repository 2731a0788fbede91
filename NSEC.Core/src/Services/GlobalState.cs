/*
 * Keeps a polled copy of server state. The constructor fetches once and then starts a background
 * thread that fetches again right away and then every five seconds. Each fetch parses the
 * servstate XML into traffic figures in units of 1024, the unread alert count and the server
 * version. When the unread count has grown since the last successful poll, it requests the newest
 * alert and hands a popup to Popups. Any exception is swallowed, so fields keep their previous
 * values until a later poll succeeds.
 */
namespace NSEC.Core.Services
{
	using NSEC.Core.PO;
	using NSEC.Core.Util;
	using NSEC.Util;
	using System;
	using System.Text;
	using System.Threading;
	using System.Xml;

	public class GlobalState
	{
		private static GlobalState instance;

		private double packetDown;

		private double packetUp;

		private int unreadAlert;

		private const int digit = 1024;

		/// <summary>
		/// Unread count from the previous completed poll. It starts at 0, so the first poll that
		/// reports any unread alerts raises a popup.
		/// </summary>
		private int lastUnreadAlert;

		private string servversion = string.Empty;

		/// <summary>
		/// One instance is reused for every alert: each new alert overwrites its fields and passes
		/// the same object to Popups again.
		/// </summary>
		private PopupsInfo latestPopup = new PopupsInfo();

		public double PacketDown => this.packetDown;

		public double PacketUp => this.packetUp;

		public int UnreadAlert
		{
			get
			{
				return this.unreadAlert;
			}
			set
			{
				this.unreadAlert = value;
			}
		}

		public PopupsInfo LatestPopup => this.latestPopup;

		public string ServerVersion => this.servversion;

		private GlobalState()
		{
			// Fetching synchronously here means the first GetInstance caller already sees server
			// values, at the cost of blocking on the request.
			this.GetGlobalStateFromServer();
			new Thread(this.UpdateThread)
			{
				IsBackground = true
			}.Start();
		}

		public static GlobalState GetInstance()
		{
			return instance ?? (instance = new GlobalState());
		}

		private void UpdateThread()
		{
			this.GetGlobalStateFromServer();
			while (true)
			{
				Thread.Sleep(5000);
				this.GetGlobalStateFromServer();
			}
		}

		private void GetGlobalStateFromServer()
		{
			try
			{
				NSTPRequest request = default(NSTPRequest);
				request.cmd = 37;
				request.para.encode = true;
				// This response's error code is not checked. A null buffer, malformed XML or a
				// missing servstate root throws and lands in the catch.
				NSTPResponse nSTPResponse = NSTP.TSSendRequest(request);
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.LoadXml(Encoding.UTF8.GetString(nSTPResponse.buffer));
				XmlNode xmlNode = xmlDocument.SelectSingleNode("servstate");
				// Example: down="2048" gives 2.0 and down="1536" gives 1.5; a missing attribute
				// gives 0.
				this.packetDown = this.IsExistNode(xmlNode.Attributes["down"]);
				this.packetUp = this.IsExistNode(xmlNode.Attributes["up"]);
				this.unreadAlert = CommonUtil.AttributesZero(xmlNode.Attributes["unreadalert"]);
				this.servversion = ((XmlElement)xmlNode).GetAttribute("servversion");
				// Example: last 3, now 5 fetches one alert, so only a single popup appears per
				// poll however many arrived. A drop to 2 shows nothing, but it lowers the
				// baseline, so a later rise to 3 triggers again.
				if (this.unreadAlert > this.lastUnreadAlert)
				{
					NSTPRequest request2 = default(NSTPRequest);
					request2.cmd = 42;
					request2.para.encode = true;
					NSTPResponse nSTPResponse2 = NSTP.TSSendRequest(request2);
					if (nSTPResponse2.error == NSTPError.TS_ERROR_SUCCESS && nSTPResponse2.buffer != null)
					{
						XmlDocument xmlDocument2 = new XmlDocument();
						xmlDocument2.LoadXml(Encoding.UTF8.GetString(nSTPResponse2.buffer));
						XmlElement xmlElement = (XmlElement)xmlDocument2.SelectSingleNode("PopAlert");
						// If the element is missing or has no attributes, no popup is shown, yet
						// the baseline still advances and that alert is not retried.
						if (xmlElement != null && xmlElement.HasAttributes)
						{
							AlertInfo alertInfo = new AlertInfo();
							alertInfo.uid = xmlElement.GetAttribute("uid");
							// GetAttribute returns an empty string for a missing attribute, so
							// int.Parse throws. The catch then skips the baseline update, and the
							// next poll retries the alert.
							alertInfo.type = (AlertType)int.Parse(xmlElement.GetAttribute("type"));
							alertInfo.level = (AlertLevel)int.Parse(xmlElement.GetAttribute("level"));
							alertInfo.message = xmlElement.GetAttribute("message");
							switch (alertInfo.type)
							{
							case AlertType.IMKeyword:
								this.latestPopup.title = "聊天敏感关键词报警";
								break;
							case AlertType.ProcAlert:
								this.latestPopup.title = "违规进程";
								break;
							case AlertType.DecryptApplication:
								this.latestPopup.title = "解密申请";
								break;
							case AlertType.Leak:
								this.latestPopup.title = "泄密追踪";
								break;
							case AlertType.Retain:
								this.latestPopup.title = "移动存储报警";
								break;
							default:
								this.latestPopup.title = "通知";
								break;
							}
							// A level outside these three leaves the image from the previous alert
							// in place.
							switch (alertInfo.level)
							{
							case AlertLevel.Info:
								this.latestPopup.image = PopupsImage.Info;
								break;
							case AlertLevel.Warning:
								this.latestPopup.image = PopupsImage.Warning;
								break;
							case AlertLevel.Critical:
								this.latestPopup.image = PopupsImage.Critical;
								break;
							}
							this.latestPopup.uid = alertInfo.uid;
							this.latestPopup.content = alertInfo.message;
							this.latestPopup.type = PopusType.NewMessage;
							NSEC.Core.Models.Others.Popups.GetInstance().AddPopups(this.latestPopup);
						}
					}
				}
				// This line is reached only when the whole poll succeeded; a failed poll leaves
				// the baseline unchanged.
				this.lastUnreadAlert = this.unreadAlert;
			}
			catch
			{
			}
		}

		private double IsExistNode(XmlNode node)
		{
			double result = 0.0;
			if (node != null)
			{
				result = Convert.ToDouble(node.Value) / 1024.0;
			}
			return result;
		}
	}
}
