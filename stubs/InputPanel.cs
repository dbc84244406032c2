// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the handheld's soft keyboard (a device, not rebuilt here):
// it keeps Enabled and raises EnabledChanged when the value changes; no keyboard is shown.
using System;
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel : Component
	{
		private bool enabled;

		public event EventHandler EnabledChanged;

		public bool Enabled
		{
			get { return this.enabled; }
			set
			{
				if(this.enabled == value)
					return;
				this.enabled = value;
				if(this.EnabledChanged != null)
					this.EnabledChanged(this, EventArgs.Empty);
			}
		}
	}
}
