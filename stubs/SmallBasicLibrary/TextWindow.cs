// Stand-in for the Small Basic library.
using System;

namespace Microsoft.SmallBasic.Library;

public static class TextWindow
{
	private static bool visible;

	public static void WriteLine(Primitive data)
	{
		visible = true;
		Console.WriteLine(data);
	}

	public static void PauseIfVisible()
	{
		if (visible)
		{
			Console.WriteLine("Press any key to continue...");
			Console.In.Read();
		}
	}
}
