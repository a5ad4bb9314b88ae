/*
 * Base for a module that pairs a Windows Forms control with a MainDataModule. Subclasses move
 * values between the two through GetData and SetData, and disposing the module disposes its
 * control.
 */
using System;
using System.Windows.Forms;
using Lormebex.DataModules;

namespace Lormebex.Core
{
	public abstract class AbstractModule : IDisposable
	{
		protected Control control;
		protected MainDataModule data;

		public Control Control
		{
			get { return this.control; }
			set { this.control = value; }
		}

		public MainDataModule Data
		{
			get { return this.data; }
			set { this.data = value; }
		}

		public abstract void GetData();

		public abstract void SetData();

		/// <summary>
		/// Disposes the control only when called with true, which Dispose() always passes. The data
		/// module is left alone.
		/// </summary>
		public virtual void Dispose(bool disposing)
		{
			if (disposing && this.control != null)
				this.control.Dispose();
		}

		public void Dispose()
		{
			this.Dispose(true);
		}
	}
}
