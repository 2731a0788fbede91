/*
 * Lazily created singleton whose constructor starts a background loop that reads the status of
 * every terminal in the pool every five seconds.
 */
namespace NSEC.Core.Services
{
	using NSEC.Core.PO;
	using System.Collections;
	using System.Threading;

	internal class DirectCache
	{
		private static DirectCache instance;

		private readonly Thread thread;

		private Hashtable cache = new Hashtable();

		private DirectCache()
		{
			if (this.thread == null)
			{
				this.thread = new Thread(TestThread);
				// A background thread does not keep the process alive, so the endless loop ends
				// when the application exits.
				this.thread.IsBackground = true;
				this.thread.Start();
			}
		}

		public static DirectCache GetInstance()
		{
			return instance ?? (instance = new DirectCache());
		}

		private void TestThread()
		{
			while (true)
			{
				foreach (Terminal terminal in TerminalPool.GetInstance().GetAllComputers())
				{
					// The value is discarded; the loop only performs the property read.
					_ = terminal.status;
				}
				Thread.Sleep(5000);
			}
		}
	}
}
