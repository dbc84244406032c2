/*
 * Shows a settings form for playing a Flash file: the file path, quality, scale, loop, menu and
 * background color. On Load it fills in default values, and Play opens the player dialog with
 * those values. The on-screen input panel is enabled while either text box has focus. When the
 * panel is enabled, the Play button moves up to stay visible. Main adds the ComControl license
 * before the form runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using Odyssey.CFCOM;

namespace FlashAnyplace
{
	public class frmFlashAnyplace : Form
	{
		private const string CFCOM_LICENSEKEY = "YOUR_CFCOM_LICENSE_KEY";

		private Label lblHeading;
		private MainMenu mnuBar;
		private Button btnPlay;
		private Label lblQuality;
		private TextBox txtFlashFile;
		private ComboBox cmbQuality;
		private TextBox txtBackgroundColor;
		private CheckBox chkLoop;
		private Label lblFlashFile;
		private Label lblLoop;
		private Label lblMenu;
		private Label lblScale;
		private CheckBox chkMenu;
		private Label lblBackgroundColor;
		private ComboBox cmbScale;
		private Microsoft.WindowsCE.Forms.InputPanel inpSIP;
		private MenuItem menuItem1;
		private MenuItem mnuExit;
		private Panel pnlHeading;

		static void Main()
		{
			// This runs before any form exists, so the ComControl that the player form creates
			// comes after the license is added.
			ComControl.AddLicense(CFCOM_LICENSEKEY);

			Application.Run(new frmFlashAnyplace());
		}

		public frmFlashAnyplace()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblHeading = new Label();
			this.pnlHeading = new Panel();
			this.lblFlashFile = new Label();
			this.txtFlashFile = new TextBox();
			this.lblBackgroundColor = new Label();
			this.btnPlay = new Button();
			this.mnuBar = new MainMenu();
			this.menuItem1 = new MenuItem();
			this.mnuExit = new MenuItem();
			this.cmbQuality = new ComboBox();
			this.lblQuality = new Label();
			this.lblLoop = new Label();
			this.lblMenu = new Label();
			this.lblScale = new Label();
			this.cmbScale = new ComboBox();
			this.txtBackgroundColor = new TextBox();
			this.chkLoop = new CheckBox();
			this.chkMenu = new CheckBox();
			this.inpSIP = new Microsoft.WindowsCE.Forms.InputPanel();
			// 
			// lblHeading
			// 
			this.lblHeading.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
			this.lblHeading.ForeColor = System.Drawing.SystemColors.Highlight;
			this.lblHeading.Location = new Point(8, 5);
			this.lblHeading.Size = new Size(136, 17);
			this.lblHeading.Text = "Flash Player Settings";
			// 
			// pnlHeading
			// 
			this.pnlHeading.BackColor = Color.Black;
			this.pnlHeading.Location = new Point(0, 23);
			this.pnlHeading.Size = new Size(240, 1);
			// 
			// lblFlashFile
			// 
			this.lblFlashFile.Location = new Point(8, 32);
			this.lblFlashFile.Size = new Size(64, 16);
			this.lblFlashFile.Text = "Flash File:";
			// 
			// txtFlashFile
			// 
			this.txtFlashFile.Location = new Point(8, 48);
			this.txtFlashFile.Size = new Size(224, 20);
			this.txtFlashFile.Text = "";
			this.txtFlashFile.LostFocus += new EventHandler(this.txt_LostFocus);
			this.txtFlashFile.GotFocus += new EventHandler(this.txt_GotFocus);
			// 
			// lblBackgroundColor
			// 
			this.lblBackgroundColor.Location = new Point(8, 136);
			this.lblBackgroundColor.Size = new Size(112, 16);
			this.lblBackgroundColor.Text = "Background Color:";
			// 
			// btnPlay
			// 
			this.btnPlay.Location = new Point(152, 232);
			this.btnPlay.Size = new Size(80, 24);
			this.btnPlay.Text = "Play!";
			this.btnPlay.Click += new EventHandler(this.btnPlay_Click);
			// 
			// mnuBar
			// 
			this.mnuBar.MenuItems.Add(this.menuItem1);
			this.menuItem1.MenuItems.Add(this.mnuExit);
			this.menuItem1.Text = "";
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new EventHandler(this.mnuExit_Click);
			// 
			// cmbQuality
			// 
			this.cmbQuality.Items.Add("Low");
			this.cmbQuality.Items.Add("High");
			this.cmbQuality.Items.Add("AutoLow");
			this.cmbQuality.Items.Add("AutoHigh");
			this.cmbQuality.Location = new Point(8, 88);
			this.cmbQuality.Size = new Size(104, 21);
			// 
			// lblQuality
			// 
			this.lblQuality.Location = new Point(8, 72);
			this.lblQuality.Size = new Size(48, 16);
			this.lblQuality.Text = "Quality:";
			// 
			// lblLoop
			// 
			this.lblLoop.Location = new Point(8, 112);
			this.lblLoop.Size = new Size(40, 16);
			this.lblLoop.Text = "Loop:";
			// 
			// lblMenu
			// 
			this.lblMenu.Location = new Point(128, 112);
			this.lblMenu.Size = new Size(40, 16);
			this.lblMenu.Text = "Menu:";
			// 
			// lblScale
			// 
			this.lblScale.Location = new Point(128, 72);
			this.lblScale.Size = new Size(56, 16);
			this.lblScale.Text = "Scale:";
			// 
			// cmbScale
			// 
			this.cmbScale.Items.Add("ShowAll");
			this.cmbScale.Items.Add("NoBorder");
			this.cmbScale.Items.Add("ExactFit");
			this.cmbScale.Location = new Point(128, 88);
			this.cmbScale.Size = new Size(104, 21);
			// 
			// txtBackgroundColor
			// 
			this.txtBackgroundColor.Location = new Point(128, 136);
			this.txtBackgroundColor.Size = new Size(104, 20);
			this.txtBackgroundColor.Text = "#FFFFFF";
			this.txtBackgroundColor.LostFocus += new EventHandler(this.txt_LostFocus);
			this.txtBackgroundColor.GotFocus += new EventHandler(this.txt_GotFocus);
			// 
			// chkLoop
			// 
			this.chkLoop.Location = new Point(64, 112);
			this.chkLoop.Size = new Size(24, 16);
			// 
			// chkMenu
			// 
			this.chkMenu.Location = new Point(176, 112);
			this.chkMenu.Size = new Size(24, 16);
			// 
			// inpSIP
			// 
			this.inpSIP.EnabledChanged += new EventHandler(this.inpSIP_EnabledChanged);
			// 
			// frmFlashAnyplace
			// 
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
			this.Menu = this.mnuBar;
			this.Text = "Flash Anyplace";
			this.Load += new EventHandler(this.frmFlashAnyplace_Load);
		}

		private void frmFlashAnyplace_Load(object sender, EventArgs e)
		{
			// Location gives the path of the running executable, so book.swf is looked for beside
			// the program itself.
			string assemblyDir = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;

			// Index 0 selects "Low" and "ShowAll".
			cmbQuality.SelectedIndex = 0;
			cmbScale.SelectedIndex = 0;
			txtFlashFile.Text = "file://" + assemblyDir + "/book.swf";
		}

		private void btnPlay_Click(object sender, EventArgs e)
		{
			// The player's Load resets the cursor in its finally block.
			Cursor.Current = Cursors.WaitCursor;

			// This passes the combo indices, not their text, and the player maps the scale index
			// by the same ShowAll, NoBorder, ExactFit order. ShowDialog blocks until the player
			// closes.
			frmFlashAnyplacePlayer f = new frmFlashAnyplacePlayer(this, txtFlashFile.Text, cmbQuality.SelectedIndex, cmbScale.SelectedIndex, chkLoop.Checked, chkMenu.Checked, txtBackgroundColor.Text);
			f.ShowDialog();
		}

		private void mnuExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void txt_GotFocus(object sender, EventArgs e)
		{
			inpSIP.Enabled = true;
		}

		private void txt_LostFocus(object sender, EventArgs e)
		{
			inpSIP.Enabled = false;
		}

		private void inpSIP_EnabledChanged(object sender, System.EventArgs e)
		{
			// The button sits at 160 above the input panel, and otherwise at 232, its position
			// from InitializeComponent.
			if(inpSIP.Enabled)
				btnPlay.Top = 160;
			else
				btnPlay.Top = 232;
		}
	}
}
