// Stand-in for Odyssey.CFCOM, the commercial library that hosts ActiveX controls on .NET CF. There is no COM
// here: ComControl hosts the .NET class whose full name is its ProgID, and Invoke sets that class's properties
// by name. The library's licence stays in force: no key is accepted, and Invoke refuses while none is.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Odyssey.CFCOM
{
	[Flags]
	public enum InvokeFlags
	{
		IF_PROPERTYPUT = 4,
		IF_PROPERTYPUTREF = 8,
		PutProperty = IF_PROPERTYPUT
	}

	public class ComEventArgs : EventArgs
	{
	}

	public delegate void ComEventHandler(object sender, ComEventArgs e);

	public class ComObject
	{
		/// <summary>The key last given to AddLicense; the stand-in accepts none.</summary>
		internal static string LicenseKey;

		/// <summary>Set only by a test's own call; no key sets it.</summary>
		public static bool LicenseAccepted;

		public static void AddLicense(string key)
		{
			LicenseKey = key;
		}
	}

	public class ComControl : Control
	{
		private string progID;
		private Control hosted;

		public event ComEventHandler ComEvent;

		public static void AddLicense(string key)
		{
			ComObject.AddLicense(key);
		}

		public string ProgID
		{
			get { return this.progID; }
			set
			{
				this.progID = value;
				this.hosted = (Control)Activator.CreateInstance(Type.GetType(value, true));
				this.hosted.Dock = DockStyle.Fill;
				this.hosted.Click += new EventHandler(this.hosted_Click);
				this.Controls.Add(this.hosted);
			}
		}

		/// <summary>
		/// Puts the first argument into the hosted object's property of that name (the parts only put).
		/// </summary>
		public void Invoke(string name, InvokeFlags flags, params object[] args)
		{
			if(!ComObject.LicenseAccepted)
				throw new InvalidOperationException("CFCOM: the licence key \"" + ComObject.LicenseKey + "\" was not accepted.");
			PropertyInfo property = this.hosted.GetType().GetProperty(name);
			if(property == null)
				throw new MissingMemberException(this.progID, name);
			try
			{
				property.SetValue(this.hosted, args[0], null);
			}
			catch(TargetInvocationException Ex)
			{
				throw Ex.InnerException;
			}
		}

		private void hosted_Click(object sender, EventArgs e)
		{
			if(this.ComEvent != null)
				this.ComEvent(this, new ComEventArgs());
		}
	}
}
