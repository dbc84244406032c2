/*
 * Hosts the Shockwave Flash control through ComControl in a dialog and applies the settings given
 * to the constructor. The constructor only stores them. Load sends each one to the control as a
 * named property put, with the movie set last. Load then hides the settings form. Closing disposes
 * the control and shows the settings form again.
 */
using System;
using System.Windows.Forms;
using Odyssey.CFCOM;

namespace FlashAnyplace
{
	public class frmFlashAnyplacePlayer : Form
	{
		string flashFile;
		int quality;
		int scale;
		bool loop;
		bool menu;
		string backgroundColor;

		ComControl flashPlayer;
		Form parentForm;

		public frmFlashAnyplacePlayer(Form ParentForm, string FlashFile, int Quality, int Scale, bool Loop, bool Menu, string BackgroundColor)
		{
			this.InitializeComponent();

			this.parentForm = ParentForm;
			this.flashFile = FlashFile;
			this.quality = Quality;
			this.scale = Scale;
			this.loop = Loop;
			this.menu = Menu;
			this.backgroundColor = BackgroundColor;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.flashPlayer = new ComControl();
			this.flashPlayer.ProgID = "ShockwaveFlash.ShockwaveFlash";
			// 
			// flashPlayer
			// 
			this.flashPlayer.Size = new System.Drawing.Size(240, 320);
			// 
			// frmFlashAnyplacePlayer
			// 
			this.ClientSize = new System.Drawing.Size(240, 319);
			this.Controls.Add(this.flashPlayer);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Text = "Flash Anyplace";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFlashAnyplacePlayer_Closing);
			this.Load += new EventHandler(this.frmFlashAnyplacePlayer_Load);
		}
		#endregion

		private void frmFlashAnyplacePlayer_Load(object sender, EventArgs e)
		{
			try
			{
				// Quality is sent as the raw combo index.
				this.flashPlayer.Invoke("quality", InvokeFlags.IF_PROPERTYPUT | InvokeFlags.IF_PROPERTYPUTREF, new object[]{quality});
				this.flashPlayer.Invoke("bgcolor", InvokeFlags.IF_PROPERTYPUT | InvokeFlags.IF_PROPERTYPUTREF, new object[]{backgroundColor});
				// The index picks a name from the same list as the settings combo, so 2 gives
				// "ExactFit". An index outside 0 to 2 throws IndexOutOfRangeException and is
				// handled by the catch.
				this.flashPlayer.Invoke("scale", InvokeFlags.IF_PROPERTYPUT | InvokeFlags.IF_PROPERTYPUTREF, new object[]{new string[]{"ShowAll", "NoBorder", "ExactFit"}[scale]});
				this.flashPlayer.Invoke("loop", InvokeFlags.IF_PROPERTYPUT | InvokeFlags.IF_PROPERTYPUTREF, new object[]{loop});
				this.flashPlayer.Invoke("menu", InvokeFlags.IF_PROPERTYPUT | InvokeFlags.IF_PROPERTYPUTREF, new object[]{menu});
				// Any failed put before this one skips the movie.
				this.flashPlayer.Invoke("movie", InvokeFlags.IF_PROPERTYPUT | InvokeFlags.IF_PROPERTYPUTREF, new object[]{flashFile});
			}
			catch(Exception Ex)
			{
				// After an error the finally block still runs, so the player stays open, possibly
				// with no movie.
				MessageBox.Show(Ex.Message);
			}
			finally
			{
				this.parentForm.Hide();
				Cursor.Current = Cursors.Default;
			}
		}

		private void frmFlashAnyplacePlayer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The control is disposed before the settings form is shown again.
			this.flashPlayer.Dispose();
			this.parentForm.Show();
		}
	}
}
