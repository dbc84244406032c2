/*
 * Tests the settings form frmFlashAnyplace of three builds of the program, two reached through
 * extern aliases and one through its namespace, with parallel runs turned off because the tests
 * share Application.OpenForms, the message loop and the static ComObject.LicenseAccepted flag.
 * Private controls are read by reflection through Field. Drive runs an action that opens modal
 * windows, and a Windows Forms timer hands each new visible form to the next expected step. Tests
 * that need Invoke to put values set the licence flag around Drive and clear it in finally, so
 * later tests see Invoke refuse again.
 */
extern alias Part001;
extern alias Part002;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Odyssey.CFCOM;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FlashAnyplace.Tests
{
	public class FormTests
	{
		[Theory]
		[InlineData("001")]
		[InlineData("002")]
		[InlineData("003")]
		public void FocusInATextBoxRaisesPlayAndLeavingLowersIt(string part)
		{
			using(Form form = NewSettingsForm(part))
			{
				// Focus only takes effect on a shown control, so the form is shown first.
				form.Show();
				Button play = Field<Button>(form, "btnPlay");
				// Both text boxes are checked: focusing either must raise the play button to 160,
				// and moving focus to the quality combo must return it to 232.
				foreach(string box in new string[] { "txtFlashFile", "txtBackgroundColor" })
				{
					Field<TextBox>(form, box).Focus();
					// Lets the focus events queued by Focus run before Top is read.
					Application.DoEvents();
					Assert.Equal(160, play.Top);
					Field<ComboBox>(form, "cmbQuality").Focus();
					Application.DoEvents();
					Assert.Equal(232, play.Top);
				}
			}
		}

		[Fact]
		public void Part001_StartsWithItsDefaults()
		{
			using(Form form = new Part001::FlashAnyplace.frmFlashAnyplace())
			{
				form.Show();
				// The default file path is built from the directory of the assembly that holds the
				// form.
				string exeDir = Path.GetDirectoryName(form.GetType().Assembly.Location);
				Assert.Equal("file://" + exeDir + "/book.swf", Field<TextBox>(form, "txtFlashFile").Text);
				Assert.Equal("Low", Field<ComboBox>(form, "cmbQuality").Text);
				Assert.Equal("ShowAll", Field<ComboBox>(form, "cmbScale").Text);
				Assert.Equal("#FFFFFF", Field<TextBox>(form, "txtBackgroundColor").Text);
				Assert.False(Field<CheckBox>(form, "chkLoop").Checked);
				Assert.False(Field<CheckBox>(form, "chkMenu").Checked);
			}
		}

		[Fact]
		public void Part001_MenuExitEndsTheProgram()
		{
			// The aliased build's Main, run as the program itself would be.
			MethodInfo main = typeof(Part001::FlashAnyplace.frmFlashAnyplace).Assembly.EntryPoint;
			EventHandler idle = null;
			idle = delegate
			{
				// Removes itself first so it acts on the first idle only; the click then picks the
				// first item of the first menu of the first open form.
				Application.Idle -= idle;
				Application.OpenForms[0].Menu.MenuItems[0].MenuItems[0].PerformClick();
			};
			// Application.Idle is per thread, so the handler is added on the thread whose message
			// loop Main runs.
			Thread program = new Thread(delegate() { Application.Idle += idle; main.Invoke(null, null); });
			// A background thread keeps a hung Main from holding the test process open.
			program.IsBackground = true;
			program.Start();
			Assert.True(program.Join(20000), "Main still runs after Exit");
		}

		[Fact]
		public void Part001_PlayPutsTheSettingsAndClosingShowsTheFormAgain()
		{
			using(Form form = new Part001::FlashAnyplace.frmFlashAnyplace())
			{
				form.Show();
				// Index 2 must reach the player as quality 2, and scale index 1 as "NoBorder".
				Field<ComboBox>(form, "cmbQuality").SelectedIndex = 2;
				Field<ComboBox>(form, "cmbScale").SelectedIndex = 1;
				Field<CheckBox>(form, "chkLoop").Checked = true;
				Field<CheckBox>(form, "chkMenu").Checked = true;
				Field<TextBox>(form, "txtBackgroundColor").Text = "#FF0000";
				Field<TextBox>(form, "txtFlashFile").Text = "file:///tmp/movie.swf";
				ComControl control = null;
				ShockwaveFlash.ShockwaveFlash flash = null;
				bool hidden = false;
				Cursor cursor = null;
				// While this flag is false, ComControl.Invoke throws instead of putting the value.
				ComObject.LicenseAccepted = true;
				try
				{
					Drive(Field<Button>(form, "btnPlay").PerformClick,
						Step("frmFlashAnyplacePlayer", delegate(Form player)
						{
							control = Field<ComControl>(player, "flashPlayer");
							// The hosted ShockwaveFlash is the only child that the ProgID setter
							// adds.
							flash = (ShockwaveFlash.ShockwaveFlash)control.Controls[0];
							// Read while the player is open; after it closes the settings form
							// must be visible again.
							hidden = !form.Visible;
							cursor = Cursor.Current;
							player.Close();
						}));
				}
				finally
				{
					ComObject.LicenseAccepted = false;
				}
				Assert.Equal(2, flash.quality);
				Assert.Equal("NoBorder", flash.scale);
				Assert.True(flash.loop);
				Assert.True(flash.menu);
				Assert.Equal("#FF0000", flash.bgcolor);
				// Compared as ARGB so that a colour's name cannot affect equality.
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), flash.BackColor.ToArgb());
				Assert.Equal("file:///tmp/movie.swf", flash.movie);
				Assert.True(hidden);
				Assert.Equal(Cursors.Default, cursor);
				Assert.True(control.IsDisposed);
				Assert.True(form.Visible);
			}
		}

		[Fact]
		public void Part001_PlayShowsTheLicenceRefusalAndStillHidesTheForm()
		{
			using(Form form = new Part001::FlashAnyplace.frmFlashAnyplace())
			{
				form.Show();
				string message = null;
				ShockwaveFlash.ShockwaveFlash flash = null;
				bool hidden = false;
				// Without the licence flag, Invoke throws, and the program shows its message in a
				// box before the player appears, so the steps come in that order.
				Drive(Field<Button>(form, "btnPlay").PerformClick,
					Step("MessageBoxForm", delegate(Form box)
					{
						message = Field<string>(box, "msgbox_text");
						box.Close();
					}),
					Step("frmFlashAnyplacePlayer", delegate(Form player)
					{
						flash = (ShockwaveFlash.ShockwaveFlash)Field<ComControl>(player, "flashPlayer").Controls[0];
						hidden = !form.Visible;
						player.Close();
					}));
				Assert.Contains("licence key", message);
				Assert.Contains("was not accepted", message);
				// Invoke throws before setting anything, so no value reaches the hosted control.
				Assert.Null(flash.bgcolor);
				Assert.Null(flash.movie);
				Assert.True(hidden);
			}
		}

		[Fact]
		public void Part002_StartsWithBoldLabelsAndItsDefaults()
		{
			using(Form form = new Part002::FlashAnyplace.frmFlashAnyplace())
			{
				form.Show();
				// Every label must end up 8 point and bold.
				foreach(string label in new string[] { "lblHeading", "lblBackgroundColor", "lblFlashFile", "lblLoop", "lblMenu", "lblQuality", "lblScale" })
				{
					Font font = Field<Label>(form, label).Font;
					Assert.Equal(8F, font.SizeInPoints);
					Assert.True(font.Bold, label);
				}
				Assert.Equal(0, Field<ComboBox>(form, "cmbQuality").SelectedIndex);
				Assert.Equal(0, Field<ComboBox>(form, "cmbScale").SelectedIndex);
				Assert.Equal("http://www.media-samples.example/files/book.swf", Field<TextBox>(form, "txtFlashFile").Text);
				Assert.Equal("#FFFFFF", Field<TextBox>(form, "txtBackgroundColor").Text);
			}
		}

		[Fact]
		public void Part002_PlayFullScreenTapAndClose()
		{
			using(Form form = new Part002::FlashAnyplace.frmFlashAnyplace())
			{
				form.Show();
				Field<CheckBox>(form, "chkFullScreen").Checked = true;
				Field<ComboBox>(form, "cmbScale").SelectedIndex = 2;
				Field<CheckBox>(form, "chkLoop").Checked = true;
				Form shown = null;
				FormWindowState state = FormWindowState.Normal;
				int top = -1;
				bool hidden = false;
				ComControl control = null;
				ShockwaveFlash.ShockwaveFlash flash = null;
				string message = null;
				// Read while Load hides the settings form: once shown, the state is the window
				// manager's, and with none X keeps every window normal.
				form.VisibleChanged += delegate
				{
					// The form only counts if the settings form is hidden at that moment, which is
					// when Load hides it.
					foreach(Form open in Application.OpenForms)
						if(open is Part002::FlashAnyplace.frmFlashAnyplacePlayer && !form.Visible)
							state = open.WindowState;
				};
				ComObject.LicenseAccepted = true;
				try
				{
					Drive(Field<Button>(form, "btnPlay").PerformClick,
						Step("frmFlashAnyplacePlayer", delegate(Form player)
						{
							shown = player;
							control = Field<ComControl>(player, "flashPlayer");
							// Full screen puts the player's control at the top of the window.
							top = control.Top;
							flash = (ShockwaveFlash.ShockwaveFlash)control.Controls[0];
							hidden = !form.Visible;
							// Posted so this step returns to the timer first and the message box
							// the tap opens runs from the player's loop, not inside this tick.
							player.BeginInvoke(new MethodInvoker(delegate
							{
								// OnClick is protected; raising Click on the hosted control makes
								// ComControl raise ComEvent.
								typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(flash, new object[] { EventArgs.Empty });
							}));
						}),
						Step("MessageBoxForm", delegate(Form box)
						{
							message = Field<string>(box, "msgbox_text");
							box.Close();
							// Posted so the box's modal loop has exited before the player closes.
							shown.BeginInvoke(new MethodInvoker(shown.Close));
						}));
				}
				finally
				{
					ComObject.LicenseAccepted = false;
				}
				Assert.Equal(FormWindowState.Maximized, state);
				Assert.Equal(0, top);
				Assert.True(hidden);
				Assert.Equal("http://www.media-samples.example/files/book.swf", flash.movie);
				Assert.Equal("#FFFFFF", flash.bgcolor);
				Assert.Equal("ExactFit", flash.scale);
				Assert.True(flash.loop);
				Assert.Equal("Tapped", message);
				Assert.True(control.IsDisposed);
				Assert.True(form.Visible);
			}
		}

		[Fact]
		public void Part003_HeadingIsSetTo8PointBold()
		{
			using(Form form = new FlashAnyplace1.frmFlashAnyplace())
			{
				Label heading = Field<Label>(form, "lblHeading");
				// Before Show the heading still has the designer's 8.25 point font; after Show it
				// must be 8 point bold.
				Assert.Equal(8.25F, heading.Font.SizeInPoints);
				form.Show();
				Assert.Equal(8F, heading.Font.SizeInPoints);
				Assert.True(heading.Font.Bold);
			}
		}

		#region Helpers

		/// <summary>
		/// "001" and "002" pick the aliased builds; every other string, "003" included, gives the
		/// FlashAnyplace1 build.
		/// </summary>
		private static Form NewSettingsForm(string part)
		{
			switch(part)
			{
				case "001": return new Part001::FlashAnyplace.frmFlashAnyplace();
				case "002": return new Part002::FlashAnyplace.frmFlashAnyplace();
				default: return new FlashAnyplace1.frmFlashAnyplace();
			}
		}

		private static T Field<T>(object owner, string name)
		{
			// A name with no such private instance field makes GetField return null, so GetValue
			// throws NullReferenceException.
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		/// <summary>
		/// The key is matched against the form's GetType().Name, not its full name.
		/// </summary>
		private static KeyValuePair<string, Action<Form>> Step(string formType, Action<Form> act)
		{
			return new KeyValuePair<string, Action<Form>>(formType, act);
		}

		/// <summary>
		/// Runs start, which opens modal windows, and hands each step in turn the next visible form
		/// of its type; a step closes what it is given. A failed step, an exception that a form's handler
		/// throws, or a message box that no step expects is rethrown once start returns, after the
		/// windows that start opened are closed.
		/// </summary>
		private static void Drive(Action start, params KeyValuePair<string, Action<Form>>[] steps)
		{
			// Forms already open before start are marked seen, so no step receives them.
			List<Form> seen = new List<Form>();
			foreach(Form open in Application.OpenForms)
				seen.Add(open);
			// After a failure, only windows absent from this snapshot are closed, which unwinds
			// start's modal loops.
			List<Form> before = new List<Form>(seen);
			int next = 0;
			Exception failure = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			// The timer ticks from whichever message loop is running, including the modal ones
			// start opens.
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach(Form open in Application.OpenForms)
				{
					if(failure != null && !before.Contains(open) && open.Visible)
					{
						open.Close();
						// One window per tick: closing changes OpenForms while it is being
						// iterated.
						break;
					}
					if(seen.Contains(open) || !open.Visible)
						continue;
					bool expected = next < steps.Length && open.GetType().Name == steps[next].Key;
					// Other forms are not marked seen and may match a later step; message boxes
					// are always taken.
					if(!expected && open.GetType().Name != "MessageBoxForm")
						continue;
					seen.Add(open);
					try
					{
						if(!expected)
							throw new InvalidOperationException("Unexpected message: " + Field<string>(open, "msgbox_text"));
						// next rises before the step runs, so a step that throws still counts as
						// taken.
						steps[next++].Value(open);
					}
					catch(Exception ex)
					{
						// Only the first failure is kept; later ones would hide the cause.
						failure = failure ?? ex;
						open.Close();
					}
					break;
				}
			};
			// Exceptions thrown in form handlers inside the loops are reported here rather than
			// out of start.
			ThreadExceptionEventHandler thrown = delegate(object sender, ThreadExceptionEventArgs e) { failure = failure ?? e.Exception; };
			Application.ThreadException += thrown;
			timer.Start();
			try
			{
				start();
			}
			finally
			{
				// Disposing stops the ticks so they cannot act on later tests' forms.
				timer.Dispose();
				Application.ThreadException -= thrown;
			}
			if(failure != null)
				throw failure;
			// Fewer steps taken means a form that a step waited for never appeared.
			Assert.Equal(steps.Length, next);
		}

		#endregion
	}
}
