/*
 * A Windows CE form gathers Flash playback settings: file, quality, scale, loop, menu and
 * background color. The Play button's handler does nothing with them. The two text boxes share
 * focus handlers that show or hide the on-screen input panel. That panel's EnabledChanged handler
 * moves the Play button so it stays visible above the keyboard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meltanor.CommonServices;

namespace FlashAnyplace1
{
    /// <summary>
    /// Summary description for frmFlashAnyplace.
    /// </summary>
    public class frmFlashAnyplace : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblHeading;
        private System.Windows.Forms.Panel pnlHeading;
        private System.Windows.Forms.Label lblFlashFile;
        private System.Windows.Forms.TextBox txtFlashFile;
        private System.Windows.Forms.Label lblBackgroundColor;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.MainMenu mnuBar;
        private System.Windows.Forms.ComboBox cmbQuality;
        private System.Windows.Forms.Label lblQuality;
        private System.Windows.Forms.Label lblLoop;
        private System.Windows.Forms.Label lblMenu;
        private System.Windows.Forms.Label lblScale;
        private System.Windows.Forms.ComboBox cmbScale;
        private System.Windows.Forms.TextBox txtBackgroundColor;
        private System.Windows.Forms.CheckBox chkLoop;
        private System.Windows.Forms.CheckBox chkMenu;
        /// <summary>
        /// On-screen input panel shared by both text boxes; its Enabled value is the only state
        /// that decides where btnPlay sits.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel inpSIP;

        public frmFlashAnyplace()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Application.Run shows the form and blocks on the message loop until the form is
            // closed.
            Application.Run(new frmFlashAnyplace());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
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

            //
            // lblHeading
            //
            this.lblHeading.Font = new System.Drawing.Font("Tahoma", 8.25F, FontStyle.Bold);
            this.lblHeading.ForeColor = SystemColors.Highlight;
            this.lblHeading.Location = new System.Drawing.Point(8, 5);
            this.lblHeading.Size = new System.Drawing.Size(136, 17);
            this.lblHeading.Text = "Flash Player Settings";
            //
            // pnlHeading
            //
            this.pnlHeading.BackColor = Color.Black;
            this.pnlHeading.Location = new Point(0, 23);                        
            this.pnlHeading.Size = new System.Drawing.Size(240, 1);
            //
            // lblFlashFile
            //
            this.lblFlashFile.Location = new Point(8, 32);
            this.lblFlashFile.Size = new System.Drawing.Size(64, 16);
            this.lblFlashFile.Text = "Flash file:";
            //
            // txtFlashFile
            //
            this.txtFlashFile.Location = new Point(64, 32);
            this.txtFlashFile.Size = new System.Drawing.Size(168, 20);
            this.txtFlashFile.Text = "";
            this.txtFlashFile.LostFocus += new System.EventHandler(this.txt_LostFocus);
            this.txtFlashFile.GotFocus += new System.EventHandler(this.txt_GotFocus);
            //
            // lblBackgroundColor
            //
            this.lblBackgroundColor.Location = new Point(8, 136);
            this.lblBackgroundColor.Size = new System.Drawing.Size(100, 16);
            this.lblBackgroundColor.Text = "Background Color:";
            //
            // btnPlay
            //
            this.btnPlay.Location = new Point(152, 232);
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
            this.cmbQuality.Location = new Point(64, 56);
            this.cmbQuality.Size = new System.Drawing.Size(136, 21);
            //
            // lblQuality
            //
            this.lblQuality.Location = new Point(8, 56);
            this.lblQuality.Size = new System.Drawing.Size(48, 16);
            this.lblQuality.Text = "Quality:";
            //
            // lblLoop
            //
            this.lblLoop.Location = new Point(8, 112);
            this.lblLoop.Size = new System.Drawing.Size(40, 16);
            this.lblLoop.Text = "Loop:";
            //
            // lblMenu
            //
            this.lblMenu.Location = new Point(96, 112);
            this.lblMenu.Size = new System.Drawing.Size(40, 16);
            this.lblMenu.Text = "Menu:";
            //
            // lblScale
            //
            this.lblScale.Location = new Point(8, 80);
            this.lblScale.Size = new System.Drawing.Size(56, 16);
            this.lblScale.Text = "Scale:";
            //
            // cmbScale
            //
            this.cmbScale.Items.Add("ShowAll");
            this.cmbScale.Items.Add("NoBorder");
            this.cmbScale.Items.Add("ExactFit");
            this.cmbScale.Location = new Point(64, 80);
            this.cmbScale.Size = new System.Drawing.Size(136, 21);
            // 
            // txtBackgroundColor
            //
            this.txtBackgroundColor.Location = new Point(120, 136);
            this.txtBackgroundColor.Size = new System.Drawing.Size(112, 20);
            this.txtBackgroundColor.Text = "#FFFFFF";
            this.txtBackgroundColor.LostFocus += new System.EventHandler(this.txt_LostFocus);
            this.txtBackgroundColor.GotFocus += new System.EventHandler(this.txt_GotFocus);
            //
            // chkLoop
            //
            this.chkLoop.Location = new Point(64, 112);
            this.chkLoop.Size = new System.Drawing.Size(24, 16);
            //
            // chkMenu
            //
            this.chkMenu.Location = new Point(152, 112);
            this.chkMenu.Size = new System.Drawing.Size(24, 16);
            //
            // inpSIP
            //
            this.inpSIP.EnabledChanged += new System.EventHandler(this.inpSIP_EnabledChanged);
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
            this.Load += new System.EventHandler(this.frmPocketFlash_Load);
        }
        #endregion

        /// <summary>
        /// Runs after InitializeComponent has given lblHeading 8.25-point bold Tahoma, and
        /// reapplies the heading font at 8 points through FontHandler.SetFont.
        /// </summary>
        private void frmPocketFlash_Load(object sender, EventArgs e)
        {
            FontHandler.SetFont(lblHeading, "Tahoma", 8F, FontStyle.Bold);
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // Do nothing.
        }

        /// <summary>
        /// Wired to both txtFlashFile and txtBackgroundColor; enabling the panel here is what makes
        /// inpSIP_EnabledChanged lift btnPlay from 232 to 160.
        /// </summary>
        private void txt_GotFocus(object sender, EventArgs e)
        {
            this.inpSIP.Enabled = true;
        }

        /// <summary>
        /// Also shared by both text boxes; disabling the panel leads inpSIP_EnabledChanged to put
        /// btnPlay back at its designer Top of 232.
        /// </summary>
        private void txt_LostFocus(object sender, EventArgs e)
        {
            this.inpSIP.Enabled = false;
        }

        /// <summary>
        /// Runs whenever the input panel is shown or hidden, including from the focus handlers
        /// above. Top 160 keeps the button above the on-screen keyboard; 232 must match the
        /// designer location of btnPlay so it returns to its own place.
        /// </summary>
        private void inpSIP_EnabledChanged(object sender, EventArgs e)
        {
            if (this.inpSIP.Enabled == true)
                this.btnPlay.Top = 160;
            else
                this.btnPlay.Top = 232;
        }

        private void txtFlashFile_TextChanged(object sender, System.EventArgs e)
        {
            // Do nothing.
        }

    }
}
