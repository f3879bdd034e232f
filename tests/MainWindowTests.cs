/*
 * Drives a shown MainWindow through its controls, with a fresh window per test that Dispose
 * releases. Controls are found by name in the control tree. The timer and tray icon are not
 * controls, so they are read from private fields by reflection. Events are raised through their
 * sources' protected On... methods, which reach the window's handlers as a user action would.
 * Tests run one at a time because several use the process-wide clipboard.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TraVerse;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VerseReader.Tests
{
	/// <summary>
	/// Drives the real window, shown as Program shows it, through its controls.
	/// </summary>
	public class MainWindowTests : IDisposable
	{
		readonly MainWindow window = new MainWindow();

		public MainWindowTests()
		{
			window.Show();
		}

		public void Dispose()
		{
			window.Dispose();
		}

		/// <summary>
		/// Searches all nested controls. Single throws if the name matches no control or more than
		/// one.
		/// </summary>
		T Control<T>(string name) where T : Control
		{
			return (T)window.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// Reads a private instance field of MainWindow by its exact name. A misspelled name makes
		/// GetField return null, and the call then throws.
		/// </summary>
		T Component<T>(string name)
		{
			return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
		}

		// Raises an event as the user's action would, through the protected On... method of its source.
		static void Raise(object source, string onEvent, EventArgs e)
		{
			// The method is looked up by the runtime type of e, so e must have the argument type
			// that the On... method declares.
			source.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, new[] { e.GetType() }, null).Invoke(source, new object[] { e });
		}

		// The window manager answers a change of window state later: lets it arrive, for at most 5 s.
		void WaitForState(FormWindowState state)
		{
			// At most 100 rounds of 50 ms each, ending early once the state arrives. Timing out
			// does not fail here; the caller's assertion reports it.
			for (int i = 0; i < 100 && window.WindowState != state; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
		}

		RichTextBox Pane { get { return Control<RichTextBox>("Main"); } }

		[Fact]
		public void Start_OpensWithBooksIntervalsTrayAndTimer()
		{
			Assert.Equal(66, Control<ComboBox>("BookDrop").Items.Count);
			Assert.Equal("Solomon's Song", Control<ComboBox>("BookDrop").Items[21]);
			Assert.Equal(7, Control<ComboBox>("comboBox1").Items.Count);
			Assert.Equal(-1, Control<ComboBox>("comboBox1").SelectedIndex);
			Assert.True(Component<NotifyIcon>("TrayIcon").Visible);
			Assert.Equal(new[] { "About", "Exit" }, Component<NotifyIcon>("TrayIcon").ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
			Assert.True(Component<Timer>("timer1").Enabled);
			// 31102 is the number of entries that the window loads into Bible.
			Assert.Equal(31102, window.Bible.Length);

			// Runs the built program under mono as its own process. WaitForExit(5000) returns
			// false if the process is still running after 5 s, which is the expected case; Kill
			// then ends it.
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VerseReader.exe");
			using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false }))
			{
				Assert.False(program.WaitForExit(5000), "the program ended by itself");
				program.Kill();
			}
		}

		[Fact]
		public void PickBook_ListsChaptersFillsPaneAndShowsVerseOne()
		{
			// Index 7 is Ruth, the book whose verses are tagged "Rut".
			Control<ComboBox>("BookDrop").SelectedIndex = 7;

			Assert.Equal(4, Control<ComboBox>("ChapterDrop").Items.Count);
			// Ruth has 85 verses. The count ignores empty lines, so the blank lines between verses
			// do not change it.
			Assert.Equal(85, Pane.Lines.Count(line => line != ""));
			Assert.Equal("Rut 1:1", Pane.SelectedText);
			Assert.Equal(22, Control<ComboBox>("VerseDrop").Items.Count);
		}

		[Fact]
		public void PickChapter_ListsItsVersesAndShowsVerseOne()
		{
			Control<ComboBox>("BookDrop").SelectedIndex = 0;
			Control<ComboBox>("ChapterDrop").SelectedIndex = 2;

			Assert.Equal(24, Control<ComboBox>("VerseDrop").Items.Count);
			Assert.Equal("Gen 3:1", Pane.SelectedText);
		}

		[Fact]
		public void PickVerse_SelectsItInThePane()
		{
			Control<ComboBox>("BookDrop").SelectedIndex = 0;
			Control<ComboBox>("ChapterDrop").SelectedIndex = 2;
			Control<ComboBox>("VerseDrop").SelectedIndex = 15;

			Assert.Equal("Gen 3:16", Pane.SelectedText);
			Assert.StartsWith("Gen 3:16 Unto the woman", Pane.Text.Substring(Pane.SelectionStart));
		}

		[Fact]
		public void Tick_ShowsRandomVerseInBalloonAndLink()
		{
			// Both generators use seed 56 and produce the same sequence. The expected verse
			// therefore equals the window's pick only if a tick draws once with Next(0, 31101).
			window.Randomizer = new Random(56);
			string verse = window.Bible[new Random(56).Next(0, 31101)];

			Raise(Component<Timer>("timer1"), "OnTick", EventArgs.Empty);

			Assert.Equal(verse, window.RandomVerse);
			Assert.StartsWith("Jo1 1:3 ", verse);
			// The balloon title uses the full book name, while the link shows the short tag.
			Assert.Equal("Random Verse: 1 John 1:3", window.TipTitle);
			Assert.Equal("Jo1 1:3", Control<LinkLabel>("VerseLink").Text);
			// The link starts off-screen at (-200, -200). A tick moves it onto the placeholder's
			// spot and hides the placeholder.
			Assert.Equal(new Point(421, 14), Control<LinkLabel>("VerseLink").Location);
			Assert.False(Control<PictureBox>("LinkPlaceholder").Visible);
		}

		[Fact]
		public void ChooseInterval_SetsTimerAndNoChoiceGivesThirtySeconds()
		{
			Control<ComboBox>("comboBox1").SelectedIndex = 1;
			// Index 1, "5 minutes", gives 5 × 60000 = 300000 ms. Index 6, "2 hours", gives 7200000
			// ms.
			Assert.Equal(300000, Component<Timer>("timer1").Interval);

			Control<ComboBox>("comboBox1").SelectedIndex = 6;
			Assert.Equal(7200000, Component<Timer>("timer1").Interval);

			// With no choice, the interval falls back to the designer's 30000 ms.
			Control<ComboBox>("comboBox1").SelectedIndex = -1;
			Assert.Equal(30000, Component<Timer>("timer1").Interval);
		}

		[Fact]
		public void LinkAndBalloonClicks_JumpToTheRandomVerseEveryTime()
		{
			window.Randomizer = new Random(56);
			Raise(Component<Timer>("timer1"), "OnTick", EventArgs.Empty);
			LinkLabel link = Control<LinkLabel>("VerseLink");

			Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			AssertAtRandomVerse();

			// Moves the reader away to Ruth first, so the next click must jump back rather than
			// find the pane already at the verse.
			Control<ComboBox>("BookDrop").SelectedIndex = 7;
			Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			AssertAtRandomVerse();

			Control<ComboBox>("BookDrop").SelectedIndex = 7;
			Raise(Component<NotifyIcon>("TrayIcon"), "OnBalloonTipClicked", EventArgs.Empty);
			AssertAtRandomVerse();
		}

		void AssertAtRandomVerse()
		{
			Assert.Equal("1 John", Control<ComboBox>("BookDrop").SelectedItem);
			Assert.Equal(0, Control<ComboBox>("ChapterDrop").SelectedIndex);
			// Verse 1:3 is the first chapter and third verse, so both are zero-based indexes: 0
			// and 2.
			Assert.Equal(2, Control<ComboBox>("VerseDrop").SelectedIndex);
			Assert.Equal("Jo1 1:3", Pane.SelectedText);
		}

		[Fact]
		public void MouseUpInPane_CopiesTrimmedSelectionAndLeavesClipboardWhenOnlyWhitespaceIsSelected()
		{
			Control<ComboBox>("BookDrop").SelectedIndex = 7;
			MouseEventArgs release = new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0);

			// Nine characters are the newline, the seven of "Rut 1:2", and the character after it.
			// Trimming leaves "Rut 1:2".
			Pane.Select(Pane.Text.IndexOf("\nRut 1:2"), 9);
			Raise(Pane, "OnMouseUp", release);
			Assert.Equal("Rut 1:2", Clipboard.GetText());

			Clipboard.SetText("kept");
			Pane.Select(0, 0);
			Raise(Pane, "OnMouseUp", release);
			Assert.Equal("kept", Clipboard.GetText());

			// Only the newline is selected. It trims to nothing, so the clipboard keeps "kept".
			Pane.Select(Pane.Text.IndexOf("\nRut 1:2"), 1);
			Raise(Pane, "OnMouseUp", release);
			Assert.Equal("kept", Clipboard.GetText());
		}

		[Fact]
		public void TextSizeButtons_StepByOneBetweenEightAndSixtyFour()
		{
			float size = Pane.Font.Size;
			Control<Button>("button2").PerformClick();
			Assert.Equal(size + 1, Pane.Font.Size);

			// Eighty clicks are more than enough to reach either bound. From 13 it takes 5 steps
			// down to 8, and from 8 it takes 56 steps up to 64.
			for (int i = 0; i < 80; i++) Control<Button>("button1").PerformClick();
			Assert.Equal(8, Pane.Font.Size);

			for (int i = 0; i < 80; i++) Control<Button>("button2").PerformClick();
			Assert.Equal(64, Pane.Font.Size);
		}

		[Fact]
		public void CloseButtonHidesToTrayAndTrayClickToggles()
		{
			Button close = Control<Button>("CloseButton");
			// Pixel (0, 0) differs between the resting and pressed images, so it shows which image
			// is set.
			Color atRest = ((Bitmap)close.BackgroundImage).GetPixel(0, 0);
			MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

			Raise(close, "OnMouseDown", left);
			Assert.NotEqual(atRest, ((Bitmap)close.BackgroundImage).GetPixel(0, 0));
			Raise(close, "OnMouseUp", left);
			Assert.Equal(atRest, ((Bitmap)close.BackgroundImage).GetPixel(0, 0));

			close.PerformClick();
			WaitForState(FormWindowState.Minimized);
			Assert.Equal(FormWindowState.Minimized, window.WindowState);
			Assert.False(window.ShowInTaskbar);

			// The first tray click restores the window, and the second minimizes it again.
			Raise(Component<NotifyIcon>("TrayIcon"), "OnMouseClick", left);
			WaitForState(FormWindowState.Normal);
			Assert.Equal(FormWindowState.Normal, window.WindowState);
			Assert.True(window.ShowInTaskbar);

			Raise(Component<NotifyIcon>("TrayIcon"), "OnMouseClick", left);
			WaitForState(FormWindowState.Minimized);
			Assert.Equal(FormWindowState.Minimized, window.WindowState);
		}
	}
}
