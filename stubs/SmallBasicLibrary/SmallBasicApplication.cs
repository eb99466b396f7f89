// Stand-in for the Small Basic library.
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library.Internal;

public static class SmallBasicApplication
{
	private static Thread thread;

	public static void BeginProgram()
	{
		var ready = new ManualResetEvent(false);
		thread = new Thread(() =>
		{
			GraphicsWindow.Create();
			ready.Set();
			Application.Run();
		});
		thread.Start();
		ready.WaitOne();
	}

	public static void EndProgram()
	{
		GraphicsWindow.Run(Application.ExitThread);
		thread.Join();
	}
}
