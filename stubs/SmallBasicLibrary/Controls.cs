// Stand-in for the Small Basic library.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library;

public delegate void SmallBasicCallback();

public static class Controls
{
	public static Primitive LastClickedButton { get; private set; }

	public static event SmallBasicCallback ButtonClicked;

	// Adds a button to the graphics window, shows the window and returns the button's name.
	public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
	{
		Primitive name = "Button" + GraphicsWindow.Window.Controls.Count;
		GraphicsWindow.Run(() =>
		{
			var button = new Button { Text = caption.ToString(), Location = new Point(left.ToInt(), top.ToInt()), AutoSize = true };
			button.Click += (sender, e) =>
			{
				LastClickedButton = name;
				ButtonClicked?.Invoke();
			};
			GraphicsWindow.Window.Controls.Add(button);
			GraphicsWindow.Window.Show();
		});
		return name;
	}
}
