/*
 * Binds keys of a MainDataModule to Windows Forms controls through three parallel lists that
 * Register keeps in step, one entry per call. Get reads every control into the data module under
 * its key, and Set writes the stored values back. The registered type picks the handling: bool for
 * a check box or radio button, double for a NumericUpDown, and string for Text. Any other type
 * marks a container whose children of that type form a bit mask or a 1-based choice.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Lormebex.DataModules
{
	public class DataMap
	{
		private MainDataModule data;
		private ArrayList keys = new ArrayList();
		private ArrayList controls = new ArrayList();
		private ArrayList types = new ArrayList();

		public DataMap(MainDataModule data)
		{
			this.data = data;
		}

		public void Register(string key, Control control, Type type)
		{
			this.keys.Add(key);
			this.controls.Add(control);
			this.types.Add(type);
		}

		// Copies each registered control's value into the data module.
		public void Get()
		{
			for (int i = 0; i < this.keys.Count; i++)
			{
				Control control = (Control)this.controls[i];
				Type type = (Type)this.types[i];
				object value;
				if (type == typeof(bool))
					value = control is CheckBox ? ((CheckBox)control).Checked : ((RadioButton)control).Checked;
				else if (type == typeof(double))
					value = (double)((NumericUpDown)control).Value;
				else if (type == typeof(string))
					value = control.Text;
				else
				{
					// a container: bits of its check boxes, or the number of its checked radio button
					int n = 0, val = 0;
					foreach (Control child in control.Controls)
					{
						// Children of other types are skipped and do not count toward n, so
						// positions follow only the matching children, in Controls order.
						if (! type.IsInstanceOfType(child))
							continue;
						n++;
						if (child is CheckBox && ((CheckBox)child).Checked)
							val |= 1 << (n - 1);
						if (child is RadioButton && ((RadioButton)child).Checked)
							val = n;
					}
					value = val;
				}
				this.data[(string)this.keys[i]] = value;
			}
		}

		// Shows the data module's values in the registered controls.
		public void Set()
		{
			for (int i = 0; i < this.keys.Count; i++)
			{
				Control control = (Control)this.controls[i];
				Type type = (Type)this.types[i];
				object value = this.data[(string)this.keys[i]];
				if (type == typeof(bool) && control is CheckBox)
					((CheckBox)control).Checked = (bool)value;
				else if (type == typeof(bool))
					((RadioButton)control).Checked = (bool)value;
				else if (type == typeof(double))
					((NumericUpDown)control).Value = (decimal)(double)value;
				else if (type == typeof(string))
					control.Text = (string)value;
				else
				{
					// An int must already be stored under the key, because unboxing a missing
					// key's null throws.
					int n = 0, val = (int)value;
					foreach (Control child in control.Controls)
					{
						if (! type.IsInstanceOfType(child))
							continue;
						n++;
						if (child is CheckBox)
							((CheckBox)child).Checked = (val & (1 << (n - 1))) != 0;
						else
							((RadioButton)child).Checked = val == n;
					}
				}
			}
		}
	}
}
