using System;
using System.Drawing;
using System.Windows.Forms;

namespace meltanor.CommonServices
{
	/// <summary>
	/// Sets the fonts of controls at run time, after InitializeComponent has set the designer's.
	/// </summary>
	public class FontHandler
	{
		/// <summary>
		/// The control's font becomes the given family, size and style.
		/// </summary>
		public static void SetFont(Control control, string family, float size, FontStyle style)
		{
			control.Font = new Font(family, size, style);
		}
	}
}
