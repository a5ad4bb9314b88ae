/*
 * Abstract store of an examination's values in a hashtable by key. A module's controls fill it
 * through the GetData and SetData hooks, and FillRender turns it into a report headed by
 * NazwaBadania in bold. The typed getters unbox stored values, and EmptyVal treats null, an empty
 * string, int 0, double 0.0 and false as empty.
 */
using System.Collections;
using System.Windows.Forms;
using Lormebex.Printing;

namespace Lormebex.DataModules
{
	public abstract class MainDataModule
	{
		private Hashtable values = new Hashtable();
		protected string name;

		public object this[string key]
		{
			// A missing key gives null, so the typed getters below throw on it.
			get { return this.values[key]; }
			set { this.values[key] = value; }
		}

		public virtual void Initialize()
		{
			this.values.Clear();
		}

		public abstract string NazwaBadania();

		public abstract DataMap GetDataMap(Control control);

		public virtual void GetData(Control control)
		{
		}

		public virtual void SetData(Control control)
		{
		}

		public void GetData(Control[] controls)
		{
			foreach (Control control in controls)
				this.GetData(control);
		}

		public void SetData(Control[] controls)
		{
			foreach (Control control in controls)
				this.SetData(control);
		}

		public virtual Render FillRender(Render render)
		{
			render.Font(Render.DefaultBoldFont);
			render.Write(this.NazwaBadania());
			render.Font(Render.DefaultFont);
			render.NewLine();
			return render;
		}

		public bool GetBool(string key)
		{
			return (bool)this[key];
		}

		public int GetInt(string key)
		{
			return (int)this[key];
		}

		public double GetDouble(string key)
		{
			return (double)this[key];
		}

		public string GetString(string key)
		{
			return (string)this[key];
		}

		public bool EmptyVal(string key)
		{
			object val = this[key];
			// Equals also compares the boxed type, so a zero of another type, such as a decimal 0,
			// does not count as empty.
			return val == null || "".Equals(val) || 0.Equals(val) || 0.0.Equals(val) || false.Equals(val);
		}

		public bool EmptyAll(params string[] keys)
		{
			foreach (string key in keys)
				if (! this.EmptyVal(key))
					return false;
			// An empty key list counts as empty.
			return true;
		}
	}
}
