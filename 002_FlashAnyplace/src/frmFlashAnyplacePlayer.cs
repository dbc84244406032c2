/*
 * Plays a Flash movie in a COM control hosted through CFCOM, using settings passed in by the
 * settings form. The constructor registers the license before InitializeComponent creates the
 * control, then stores the settings. On load it applies the full-screen choice, writes each
 * setting to the control as a property and hides the settings form. On closing it disposes the
 * control and shows the settings form again. Any event raised by the control shows a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Odyssey.CFCOM;
using Microsoft.WindowsCE.Forms;

namespace FlashAnyplace
{
	public class frmFlashAnyplacePlayer : System.Windows.Forms.Form
	{
		private const string CFCOM_LICENSEKEY = "YOUR_CFCOM_LICENSE_KEY";
		private string flashFile;
		private int quality;
		private int scale;
		private bool loop;
		private bool menu;
		private string backgroundColor;
		private bool fullscreen;
		private Odyssey.CFCOM.ComControl flashPlayer;
		private Form parentForm;

		public frmFlashAnyplacePlayer(
			System.Windows.Forms.Form ParentForm,
			string FlashFile, 
			int Quality, 
			int Scale,
			bool Loop,
			bool Menu,
			string BackgroundColor,
			bool FullScreen
			)
		{
			// This must come before InitializeComponent, because that method creates the
			// ComControl.
			ComObject.AddLicense(CFCOM_LICENSEKEY);
            //
            // Windows Form Designer support
            //
            InitializeComponent();
			parentForm = ParentForm;
			flashFile = FlashFile;
			quality = Quality;
			scale = Scale;
			loop = Loop;
			menu = Menu;
			backgroundColor = BackgroundColor;
			fullscreen = FullScreen;
		}

        #region Disposal
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }
		#endregion

		#region Designer-Generated Code        
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.flashPlayer = new Odyssey.CFCOM.ComControl();
			this.flashPlayer.ProgID = "ShockwaveFlash.ShockwaveFlash";
			this.flashPlayer.Size = new System.Drawing.Size(240, 320);
			this.flashPlayer.ComEvent += new Odyssey.CFCOM.ComEventHandler(this.flashPlayer_ComEvent);
			// 
			// frmFlashAnyplacePlayer
			// 
			this.ClientSize = new System.Drawing.Size(240, 319);
			this.Text = "Flash Anyplace";
			// 
			// Controls
			//
			this.Controls.Add(this.flashPlayer);			
			// 
			// Events
			//
			this.Load += new System.EventHandler(this.frmFlashAnyplacePlayer_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmFlashAnyplacePlayer_Closing);
		}		
		#endregion
		
		private void frmFlashAnyplacePlayer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// The handler never sets e.Cancel, so closing always goes ahead. The control is
			// released before the settings form reappears.
			flashPlayer.Dispose();
			parentForm.Show();
		}

		private void frmFlashAnyplacePlayer_Load(object sender, System.EventArgs e)
		{
			if(fullscreen)
			{
				// Maximizing enlarges the form, and the control is moved to the top edge.
				this.WindowState = FormWindowState.Maximized;
				flashPlayer.Top = 0;
			}

			// Quality goes to the control as the combo box index and scale as the mode name at that
			// index, so their item order decides the values sent.
			flashPlayer.Invoke("quality", InvokeFlags.PutProperty, quality);
			flashPlayer.Invoke("bgcolor", InvokeFlags.PutProperty, backgroundColor);
			flashPlayer.Invoke("scale", InvokeFlags.PutProperty, new string[] {"ShowAll", "NoBorder", "ExactFit"}[scale]);
			flashPlayer.Invoke("loop", InvokeFlags.PutProperty, loop);
			flashPlayer.Invoke("menu", InvokeFlags.PutProperty, menu);
			// The movie is set after all display properties, and its value is the text box content
			// unchanged.
			flashPlayer.Invoke("movie", InvokeFlags.PutProperty, flashFile);                        
            
			// The settings form is still blocked in ShowDialog here; it is only hidden, and
			// Closing shows it again.
			parentForm.Hide();

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		private void flashPlayer_ComEvent(object sender, Odyssey.CFCOM.ComEventArgs e)
		{
			// The event arguments are not read, so every kind of event the control raises shows
			// this same message.
			MessageBox.Show("Tapped");
		}
	}
}
