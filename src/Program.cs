/*
 * Runs a coin-flip guessing game: a text window shows instructions and results, and three buttons
 * drive play through a single click handler. Main sets up the buttons, registers clicked, sets the
 * starting pick and then waits while clicks are handled. The handler shares state through static
 * fields: the pick buttons write pick, and the flip button draws a random side, shows a matching
 * coin image and compares it with pick.
 */
using System;
using Microsoft.SmallBasic.Library;

internal sealed class _SmallBasicProgram
{
	/// <summary>
	/// Button handles kept so clicked can tell which button fired by comparing them with
	/// LastClickedButton.
	/// </summary>
	private static Primitive button1;

	private static Primitive button2;

	private static Primitive button3;

	private static Primitive buttonclicked;

	/// <summary>
	/// Holds "Undecided", "Heads" or "Tails"; it persists across flips until another pick button is
	/// clicked.
	/// </summary>
	private static Primitive pick;

	private static Primitive side;

	private static Primitive imagepath;

	private static Primitive image;

	private static Primitive width;

	private static Primitive height;

	private static void Main()
	{
		_Main();
	}

	internal static void _Main()
	{
		global::Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
		global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("Welcome To Flip the Coin!");
		global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("First Pick 'Heads' or 'Tails'");
		global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("Then Flip The Coin!");
		button1 = global::Microsoft.SmallBasic.Library.Controls.AddButton("Flip The Coin", 50.0, 50.0);
		button2 = global::Microsoft.SmallBasic.Library.Controls.AddButton("Pick Heads", 50.0, 120.0);
		button3 = global::Microsoft.SmallBasic.Library.Controls.AddButton("Pick Tails", 50.0, 150.0);
		// One handler serves all three buttons, so clicked must branch on which one was pressed.
		global::Microsoft.SmallBasic.Library.Controls.ButtonClicked += new global::Microsoft.SmallBasic.Library.SmallBasicCallback(clicked);
		// Starting value makes a flip before any pick show the "Please pick a side" message
		// instead of a result.
		pick = "Undecided";
		// Keeps the program open so the button callbacks can keep running.
		global::Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
		global::Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
	}

	internal static void clicked()
	{
		// Read once so every comparison below refers to the same click.
		buttonclicked = global::Microsoft.SmallBasic.Library.Controls.LastClickedButton;
		if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == button1))
		{
			// GetRandomNumber(4) yields 1 to 4; for example 3 or 4 gives Heads and 1 or 2 gives
			// Tails, two values per side.
			side = global::Microsoft.SmallBasic.Library.Math.GetRandomNumber(4);
			if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(side >= (Primitive)3))
			{
				global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("The Coin shows Heads!");
				imagepath = "http://i.ebayimg.com/00/s/NjYwWDY1MA==/z/TToAAOxyn9BRbnRi/$T2eC16F,!zEE9s3!(I6DBRbnRim,bg~~60_35.JPG";
				image = global::Microsoft.SmallBasic.Library.ImageList.LoadImage(imagepath);
				width = global::Microsoft.SmallBasic.Library.ImageList.GetWidthOfImage(image);
				height = global::Microsoft.SmallBasic.Library.ImageList.GetHeightOfImage(image);
				// The graphics window is resized to the loaded image so the coin fills it exactly
				// from the origin.
				global::Microsoft.SmallBasic.Library.GraphicsWindow.Width = width;
				global::Microsoft.SmallBasic.Library.GraphicsWindow.Height = height;
				global::Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(image, 0.0, 0.0);
				// The three pick checks are separate ifs, but pick holds one value, so at most one
				// message appears.
				if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(pick == (Primitive)"Heads"))
				{
					global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("You Win!");
				}
				if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(pick == (Primitive)"Tails"))
				{
					global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("You Lose!");
				}
				// The coin is still drawn when undecided; only the win or lose line is replaced by
				// a message box.
				if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(pick == (Primitive)"Undecided"))
				{
					global::Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("Please pick a side", "Message");
				}
			}
			// Not an else, yet side is unchanged since the first branch, so exactly one of the two
			// branches runs per flip.
			if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(side <= (Primitive)2))
			{
				global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("The Coin shows Tails!");
				imagepath = "http://i.ebayimg.com/t/One-Pound-Coin-Round-Mouse-Mat-British-Sterling-Money-Coin-Tails-Mouse-pad-/00/s/NjUzWDY1MA==/z/YlYAAMXQMTlRbmeu/$T2eC16R,!zcE9s4g3IvWBRbmeurd(w~~60_35.JPG";
				image = global::Microsoft.SmallBasic.Library.ImageList.LoadImage(imagepath);
				width = global::Microsoft.SmallBasic.Library.ImageList.GetWidthOfImage(image);
				height = global::Microsoft.SmallBasic.Library.ImageList.GetHeightOfImage(image);
				global::Microsoft.SmallBasic.Library.GraphicsWindow.Width = width;
				global::Microsoft.SmallBasic.Library.GraphicsWindow.Height = height;
				global::Microsoft.SmallBasic.Library.GraphicsWindow.DrawImage(image, 0.0, 0.0);
				if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(pick == (Primitive)"Tails"))
				{
					global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("You Win!");
				}
				if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(pick == (Primitive)"Heads"))
				{
					global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("You Lose!");
				}
				if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(pick == (Primitive)"Undecided"))
				{
					global::Microsoft.SmallBasic.Library.GraphicsWindow.ShowMessage("Please pick a side", "Message");
				}
			}
		}
		// Picking only records the choice; it never flips the coin.
		if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == button2))
		{
			pick = "Heads";
			global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("You have picked Heads");
		}
		if (global::Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(buttonclicked == button3))
		{
			pick = "Tails";
			global::Microsoft.SmallBasic.Library.TextWindow.WriteLine("You have picked Tails");
		}
	}
}
