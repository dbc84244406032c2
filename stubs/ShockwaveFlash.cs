// Stand-in for the Flash player ActiveX control (ProgID ShockwaveFlash.ShockwaveFlash), a renderer not rebuilt
// here: it keeps the six values the players put, paints its background in bgcolor and writes the movie and the
// other values as text. It plays nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ShockwaveFlash
{
	public class ShockwaveFlash : Control
	{
		private int qualityValue;
		private string bgcolorValue;
		private int scaleValue;
		private bool loopValue;
		private bool menuValue;
		private string movieValue;

		public int quality
		{
			get { return this.qualityValue; }
			set { this.qualityValue = value; this.Invalidate(); }
		}

		/// <summary>An HTML colour such as #FF0000; one that cannot be read fails the put.</summary>
		public string bgcolor
		{
			get { return this.bgcolorValue; }
			set
			{
				this.BackColor = ColorTranslator.FromHtml(value);
				this.bgcolorValue = value;
			}
		}

		public int scale
		{
			get { return this.scaleValue; }
			set { this.scaleValue = value; this.Invalidate(); }
		}

		public bool loop
		{
			get { return this.loopValue; }
			set { this.loopValue = value; this.Invalidate(); }
		}

		public bool menu
		{
			get { return this.menuValue; }
			set { this.menuValue = value; this.Invalidate(); }
		}

		public string movie
		{
			get { return this.movieValue; }
			set { this.movieValue = value; this.Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			string text = "movie: " + this.movieValue + "\nquality: " + this.qualityValue + "\nscale: " + this.scaleValue
				+ "\nloop: " + this.loopValue + "\nmenu: " + this.menuValue + "\nbgcolor: " + this.bgcolorValue;
			e.Graphics.DrawString(text, this.Font, SystemBrushes.ControlText, new RectangleF(4, 4, this.Width - 8, this.Height - 8));
			base.OnPaint(e);
		}
	}
}
