// Stand-in for the Small Basic library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library;

public static class GraphicsWindow
{
	private static readonly List<Action<Graphics>> drawings = new();

	internal static Form Window;

	public static Primitive Width
	{
		set => Run(() => Window.ClientSize = new Size(value.ToInt(), Window.ClientSize.Height));
	}

	public static Primitive Height
	{
		set => Run(() => Window.ClientSize = new Size(Window.ClientSize.Width, value.ToInt()));
	}

	// Draws the picture beneath the buttons, again each time the window is painted.
	public static void DrawImage(Primitive imageName, Primitive x, Primitive y)
	{
		Image image = ImageList.Get(imageName);
		Run(() =>
		{
			drawings.Add(graphics => graphics.DrawImage(image, x.ToInt(), y.ToInt(), image.Width, image.Height));
			Window.Invalidate();
		});
	}

	public static void ShowMessage(Primitive text, Primitive title) => Run(() => MessageBox.Show(text.ToString(), title.ToString()));

	// Creates the window, hidden, with the handle that other threads invoke on.
	internal static void Create()
	{
		Window = new Form();
		Window.Paint += (sender, e) => drawings.ForEach(draw => draw(e.Graphics));
		_ = Window.Handle;
	}

	internal static void Run(Action action) => Window.Invoke(action);
}
