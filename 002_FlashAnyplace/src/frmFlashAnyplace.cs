/*
 * Collects Flash playback settings on one form and opens a separate player form with them. On
 * load, the label fonts are set, both combo boxes get a first selection and a default movie
 * address is filled in. Pressing Play shows the wait cursor, copies every setting into the player
 * form's constructor and shows that form modally. The player form hides this form once it has
 * loaded and clears the cursor, then shows this form again when it closes. While either text box
 * has focus the input panel is switched on, and the Play button moves to fit it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Odyssey.CFCOM;
namespace FlashAnyplace
{
	/// <summary>
	/// This sample application demonstrates how to leverage CFCOM for .NET to
	/// host the Shockwave Flash Control and play .swf files.
	/// </summary>
	public class frmFlashAnyplace : System.Windows.Forms.Form
	{
		#region Vars

		private System.Windows.Forms.Label lblHeading;
		private System.Windows.Forms.MainMenu mnuBar;
		private System.Windows.Forms.Button btnPlay;
		private System.Windows.Forms.Label lblQuality;
		private System.Windows.Forms.TextBox txtFlashFile;
		private System.Windows.Forms.ComboBox cmbQuality;
		private System.Windows.Forms.TextBox txtBackgroundColor;
		private System.Windows.Forms.CheckBox chkLoop;
		private System.Windows.Forms.Label lblFlashFile;
		private System.Windows.Forms.Label lblLoop;
		private System.Windows.Forms.Label lblMenu;
		private System.Windows.Forms.Label lblScale;
		private System.Windows.Forms.CheckBox chkMenu;
		private System.Windows.Forms.Label lblBackgroundColor;
		private System.Windows.Forms.ComboBox cmbScale;
		private Microsoft.WindowsCE.Forms.InputPanel inpSIP;
		private System.Windows.Forms.CheckBox chkFullScreen;
		private System.Windows.Forms.Label lblFullScreen;
		private System.Windows.Forms.Panel pnlHeading;
        #endregion

        public frmFlashAnyplace()
		{
            InitializeComponent();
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
			this.lblHeading = new System.Windows.Forms.Label();
			this.pnlHeading = new System.Windows.Forms.Panel();
			this.lblFlashFile = new System.Windows.Forms.Label();
			this.txtFlashFile = new System.Windows.Forms.TextBox();
			this.lblBackgroundColor = new System.Windows.Forms.Label();
			this.btnPlay = new System.Windows.Forms.Button();
			this.mnuBar = new System.Windows.Forms.MainMenu();
			this.cmbQuality = new System.Windows.Forms.ComboBox();
			this.lblQuality = new System.Windows.Forms.Label();
			this.lblLoop = new System.Windows.Forms.Label();
			this.lblMenu = new System.Windows.Forms.Label();
			this.lblScale = new System.Windows.Forms.Label();
			this.cmbScale = new System.Windows.Forms.ComboBox();
			this.txtBackgroundColor = new System.Windows.Forms.TextBox();
			this.chkLoop = new System.Windows.Forms.CheckBox();
			this.chkMenu = new System.Windows.Forms.CheckBox();
			this.inpSIP = new Microsoft.WindowsCE.Forms.InputPanel();
			this.chkFullScreen = new System.Windows.Forms.CheckBox();
			this.lblFullScreen = new System.Windows.Forms.Label();
			// 
			// lblHeading
			// 
			this.lblHeading.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblHeading.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblHeading.Location = new System.Drawing.Point(8, 5);
			this.lblHeading.Size = new System.Drawing.Size(136, 17);
			this.lblHeading.Text = "Flash Player Settings";			
			// 
			// pnlHeading
			// 
			this.pnlHeading.BackColor = System.Drawing.Color.Black;
			this.pnlHeading.Location = new System.Drawing.Point(0, 23);
			this.pnlHeading.Size = new System.Drawing.Size(240, 1);
			// 
			// lblFlashFile
			// 
			this.lblFlashFile.Location = new System.Drawing.Point(8, 32);
			this.lblFlashFile.Size = new System.Drawing.Size(64, 16);
			this.lblFlashFile.Text = "Flash File:";
			// 
			// txtFlashFile
			// 
			this.txtFlashFile.Location = new System.Drawing.Point(64, 32);
			this.txtFlashFile.Size = new System.Drawing.Size(168, 20);
			this.txtFlashFile.Text = "";
			this.txtFlashFile.LostFocus += new System.EventHandler(this.txt_LostFocus);
			this.txtFlashFile.GotFocus += new System.EventHandler(this.txt_GotFocus);
			// 
			// lblBackgroundColor
			// 
			this.lblBackgroundColor.Location = new System.Drawing.Point(8, 136);
			this.lblBackgroundColor.Size = new System.Drawing.Size(112, 16);
			this.lblBackgroundColor.Text = "Background Color:";
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new System.Drawing.Point(152, 232);
			this.btnPlay.Size = new System.Drawing.Size(80, 24);
			this.btnPlay.Text = "Play!";
			this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
			// 
			// cmbQuality
			// 
			this.cmbQuality.Items.Add("Low");
			this.cmbQuality.Items.Add("High");
			this.cmbQuality.Items.Add("AutoLow");
			this.cmbQuality.Items.Add("AutoHigh");
			this.cmbQuality.Location = new System.Drawing.Point(64, 56);
			this.cmbQuality.Size = new System.Drawing.Size(136, 21);
			// 
			// lblQuality
			// 
			this.lblQuality.Location = new System.Drawing.Point(8, 56);
			this.lblQuality.Size = new System.Drawing.Size(48, 16);
			this.lblQuality.Text = "Quality:";
			// 
			// lblLoop
			// 
			this.lblLoop.Location = new System.Drawing.Point(8, 112);
			this.lblLoop.Size = new System.Drawing.Size(40, 16);
			this.lblLoop.Text = "Loop:";
			// 
			// lblMenu
			// 
			this.lblMenu.Location = new System.Drawing.Point(88, 112);
			this.lblMenu.Size = new System.Drawing.Size(40, 16);
			this.lblMenu.Text = "Menu:";
			// 
			// lblScale
			// 
			this.lblScale.Location = new System.Drawing.Point(8, 80);
			this.lblScale.Size = new System.Drawing.Size(56, 16);
			this.lblScale.Text = "Scale:";
			// 
			// cmbScale
			// 
			this.cmbScale.Items.Add("ShowAll");
			this.cmbScale.Items.Add("NoBorder");
			this.cmbScale.Items.Add("ExactFit");
			this.cmbScale.Location = new System.Drawing.Point(64, 80);
			this.cmbScale.Size = new System.Drawing.Size(136, 21);
			// 
			// txtBackgroundColor
			// 
			this.txtBackgroundColor.Location = new System.Drawing.Point(120, 136);
			this.txtBackgroundColor.Size = new System.Drawing.Size(112, 20);
			this.txtBackgroundColor.Text = "#FFFFFF";
			this.txtBackgroundColor.LostFocus += new System.EventHandler(this.txt_LostFocus);
			this.txtBackgroundColor.GotFocus += new System.EventHandler(this.txt_GotFocus);
			// 
			// chkLoop
			// 
			this.chkLoop.Location = new System.Drawing.Point(64, 112);
			this.chkLoop.Size = new System.Drawing.Size(24, 16);
			// 
			// chkMenu
			// 
			this.chkMenu.Location = new System.Drawing.Point(128, 112);
			this.chkMenu.Size = new System.Drawing.Size(24, 16);
			// 
			// inpSIP
			// 
			this.inpSIP.EnabledChanged += new System.EventHandler(this.inpSIP_EnabledChanged);
			// 
			// chkFullScreen
			// 
			this.chkFullScreen.Location = new System.Drawing.Point(216, 112);
			this.chkFullScreen.Size = new System.Drawing.Size(16, 16);
			// 
			// lblFullScreen
			// 
			this.lblFullScreen.Location = new System.Drawing.Point(144, 112);
			this.lblFullScreen.Size = new System.Drawing.Size(72, 20);
			this.lblFullScreen.Text = "Full Screen:";
			// 
			// frmFlashAnyplace
			//
			this.Menu = this.mnuBar;
			this.Text = "Flash Anyplace";
			//			
			// Controls
			//
			this.Controls.Add(this.lblFullScreen);
			this.Controls.Add(this.chkFullScreen);
			this.Controls.Add(this.chkMenu);
			this.Controls.Add(this.chkLoop);
			this.Controls.Add(this.txtBackgroundColor);
			this.Controls.Add(this.cmbScale);
			this.Controls.Add(this.lblScale);
			this.Controls.Add(this.lblMenu);
			this.Controls.Add(this.lblLoop);
			this.Controls.Add(this.lblQuality);
			this.Controls.Add(this.cmbQuality);
			this.Controls.Add(this.btnPlay);
			this.Controls.Add(this.lblBackgroundColor);
			this.Controls.Add(this.txtFlashFile);
			this.Controls.Add(this.lblFlashFile);
			this.Controls.Add(this.pnlHeading);			
			this.Controls.Add(this.lblHeading);
			//
			// Events
			//
			this.Load += new System.EventHandler(this.frmPocketFlash_Load);
		}
		#endregion
        
        private static void Main()
        {
            System.Windows.Forms.Application.Run(new frmFlashAnyplace());
        }

        private void frmPocketFlash_Load(object sender, System.EventArgs e)
        {
            // Set the fonts for the labels
            meltanor.CommonServices.FontHandler.SetFont(lblHeading, "Tahoma", 8, System.Drawing.FontStyle.Bold);
			// The same font, size and style are applied to every label except lblFullScreen.
			meltanor.CommonServices.FontHandler.SetFont(lblBackgroundColor, "Tahoma", 8, System.Drawing.FontStyle.Bold);
            meltanor.CommonServices.FontHandler.SetFont(lblFlashFile, "Tahoma", 8, System.Drawing.FontStyle.Bold);
            meltanor.CommonServices.FontHandler.SetFont(lblLoop, "Tahoma", 8, System.Drawing.FontStyle.Bold);
            meltanor.CommonServices.FontHandler.SetFont(lblMenu, "Tahoma", 8, System.Drawing.FontStyle.Bold);
            meltanor.CommonServices.FontHandler.SetFont(lblQuality, "Tahoma", 8, System.Drawing.FontStyle.Bold);
			meltanor.CommonServices.FontHandler.SetFont(lblScale, "Tahoma", 8, System.Drawing.FontStyle.Bold);

            // Select the default indexes for the combo boxes
			cmbQuality.SelectedIndex = 0;
			// Index 0 selects "Low" and "ShowAll". Without a selection SelectedIndex stays -1, and
			// the player form uses that value as an index into its list of scale names.
			cmbScale.SelectedIndex = 0;

			// A default address is filled in so Play works with no typing. The field takes a local
			// path or a URL as typed.
			txtFlashFile.Text = "http://www.media-samples.example/files/book.swf";
        }

        private void btnPlay_Click(object sender, System.EventArgs e)
        {
			// The player form's Load handler resets this cursor, so it stays on only while that
			// form is being built.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			frmFlashAnyplacePlayer frm = new frmFlashAnyplacePlayer(
				this,
				txtFlashFile.Text, 
				cmbQuality.SelectedIndex,
				cmbScale.SelectedIndex,
				chkLoop.Checked,
				chkMenu.Checked,
				txtBackgroundColor.Text,
				chkFullScreen.Checked
				);

            // ShowDialog blocks until the player form closes, and that form shows this form again
            // from its Closing handler.
            frm.ShowDialog();
        }

		private void txt_GotFocus(object sender, System.EventArgs e)
		{
			// Both text boxes share these two handlers, so the panel follows whichever text box
			// holds focus.
			inpSIP.Enabled = true;
		}

		private void txt_LostFocus(object sender, System.EventArgs e)
		{
			inpSIP.Enabled = false;
		}

		private void inpSIP_EnabledChanged(object sender, System.EventArgs e)
		{
			// Runs on every change from the focus handlers. For example, focusing the file box
			// sets Enabled to true and Play moves to 160; leaving it moves Play back to 232.
			if(inpSIP.Enabled)
				btnPlay.Top = 160;
			else
				btnPlay.Top = 232;
		}
	}
}
