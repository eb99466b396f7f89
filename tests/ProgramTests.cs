/*
 * Runs the coin-flip program once against a local picture host, with its console output captured
 * and its console input fed from a pipe, and checks its window and text. The static constructor
 * sets the proxy and both console streams before starting the program thread. Tests click buttons
 * on the window's own thread, and the last one sends a key to end the program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests, in the order that they need, share one run of the program, whose fields are static.
[TestCaseOrderer("InDeclarationOrder", "Tests")]
public sealed class ProgramTests
{
	/// <summary>
	/// Console.WriteLine ends lines with this NewLine, so the expected "\n" strings match on every
	/// platform.
	/// </summary>
	private static readonly StringWriter output = new() { NewLine = "\n" };
	/// <summary>
	/// Its client end becomes Console.In, so a byte written here ends the program's pause.
	/// </summary>
	private static readonly AnonymousPipeServerStream keys = new();
	private static readonly Thread program = new(_SmallBasicProgram._Main);
	private static readonly Process host = Process.Start(new ProcessStartInfo("mono", "PictureHost.exe 0") { UseShellExecute = false, RedirectStandardOutput = true });

	static ProgramTests()
	{
		Environment.SetEnvironmentVariable("http_proxy", "http://" + host.StandardOutput.ReadLine().Split(' ')[2]);
		Console.SetOut(output);
		Console.SetIn(new StreamReader(new AnonymousPipeClientStream(keys.GetClientHandleAsString())));
		program.Start();
		SpinWait.SpinUntil(() => output.ToString().Contains("Press"), 30000);
	}

	private static Form Window => Application.OpenForms[0];

	[Fact]
	public void FlipWithNothingPickedAsksForASide()
	{
		// BeginInvoke, because the message box blocks the window thread until it closes, and
		// Invoke would not return.
		Window.BeginInvoke(new Action(Button("Flip The Coin").PerformClick));
		SpinWait.SpinUntil(() => Application.OpenForms.Count == 2, 30000);
		Form message = Application.OpenForms[1];
		Assert.Equal("Message", message.Text);
		message.Invoke(new Action(message.Close));
		Assert.DoesNotContain("You", output.ToString());
	}

	[Fact]
	public void PickButtonsSayWhichSideIsPicked()
	{
		Click("Pick Heads");
		Click("Pick Tails");
		Assert.EndsWith("You have picked Heads\nYou have picked Tails\n", output.ToString());
	}

	[Fact]
	public void FlipAfterAPickWinsOnThePickedSideAndLosesOnTheOther()
	{
		// Tails was picked last, so each coin line is followed by the result it must bring.
		string[] results = { "The Coin shows Tails!", "You Win!", "The Coin shows Heads!", "You Lose!" };
		while (!results.All(output.ToString().Contains))
		{
			int start = output.ToString().Length;
			Click("Flip The Coin");
			// "The Coin shows Heads!\nYou Lose!\n" gives index 2 for flip[0], so flip[1] must
			// equal results[3].
			string[] flip = output.ToString().Substring(start).Split('\n');
			Assert.Equal(results[Array.IndexOf(results, flip[0]) + 1], flip[1]);
			Assert.Equal("{Width=320, Height=240}", Window.ClientSize.ToString());
		}
	}

	[Fact]
	public void StartShowsTheWelcomeAndTheButtonsAndAKeyEndsIt()
	{
		Assert.StartsWith("Welcome To Flip the Coin!\nFirst Pick 'Heads' or 'Tails'\nThen Flip The Coin!\n", output.ToString());
		Form window = Window;
		Assert.Equal(new[] { "Flip The Coin 50,50", "Pick Heads 50,120", "Pick Tails 50,150" }, window.Controls.Cast<Control>().Select(button => button.Text + " " + button.Left + "," + button.Top));
		// Byte 10 is a newline, which ends the read in PauseIfVisible.
		keys.WriteByte(10);
		Assert.True(program.Join(9000));
		Assert.True(window.IsDisposed);
		host.Kill();
	}

	/// <summary>
	/// Single throws unless exactly one button has that caption.
	/// </summary>
	private static Button Button(string caption) => Window.Controls.Cast<Button>().Single(button => button.Text == caption);

	private static void Click(string caption) => Window.Invoke(new Action(Button(caption).PerformClick));
}
