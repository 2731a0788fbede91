/*
 * Singleton that reads server time once at creation. Afterwards it estimates the current server
 * time by adding the elapsed Environment.TickCount milliseconds to that reading.
 */
namespace NSEC.Core.Services
{
	using NSEC.Util;
	using System;
	using System.Text;

	public class ServerInfo
	{
		private static ServerInfo instance;

		private DateTime date;

		private long tickCount;

		private ServerInfo()
		{
			this.GetServerTimePrivate();
		}

		public static ServerInfo GetInstance()
		{
			return instance ?? (instance = new ServerInfo());
		}

		public DateTime GetServerTime()
		{
			// The int subtraction wraps before the uint cast, so elapsed time stays positive
			// across a TickCount rollover. Example: 2147483000 then -2147483000 gives 1296 ms,
			// times 10000 for 100 ns ticks.
			return new DateTime(this.date.Ticks + 10000L * unchecked((uint)(Environment.TickCount - (int)this.tickCount)));
		}

		private void GetServerTimePrivate()
		{
			string value = null;
			NSTPRequest request = default(NSTPRequest);
			request.cmd = 2;
			request.para.encode = true;
			NSTPResponse nSTPResponse = NSTP.TSSendRequest(request);
			if (nSTPResponse.error == NSTPError.TS_ERROR_SUCCESS)
			{
				value = Encoding.Default.GetString(nSTPResponse.buffer);
			}
			// If the request fails, local time is used instead. A reply DateTime.Parse cannot read
			// throws out of the constructor, leaving instance null, so the next GetInstance call
			// tries again.
			this.date = ((value != null) ? DateTime.Parse(value) : DateTime.Now);
			this.tickCount = Environment.TickCount;
		}
	}
}
