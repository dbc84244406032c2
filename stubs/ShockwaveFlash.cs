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
		private string bgcolorValue;

		// The players put every value in Load, before the control is first painted.
		public int quality { get; set; }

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

		/// <summary>A scale-mode name: ShowAll, NoBorder or ExactFit.</summary>
		public string scale { get; set; }

		public bool loop { get; set; }

		public bool menu { get; set; }

		public string movie { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			string text = "movie: " + this.movie + "\nquality: " + this.quality + "\nscale: " + this.scale
				+ "\nloop: " + this.loop + "\nmenu: " + this.menu + "\nbgcolor: " + this.bgcolor;
			e.Graphics.DrawString(text, this.Font, SystemBrushes.ControlText, new RectangleF(4, 4, this.Width - 8, this.Height - 8));
			base.OnPaint(e);
		}
	}
}
