using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// The module's form: its eight pages, one on each tab.
	public class TetniceControl : UserControl
	{
		/// <summary>
		/// Field initializers run before the constructor, so every page is laid out before it is
		/// put on a tab.
		/// </summary>
		public Page1 Page1 = new Page1();
		public Page2 Page2 = new Page2();
		public Page3 Page3 = new Page3();
		public Page4 Page4 = new Page4();
		public Page5 Page5 = new Page5();
		public Page6 Page6 = new Page6();
		public Page7 Page7 = new Page7();
		public Page8 Page8 = new Page8();

		public TetniceControl()
		{
			TabControl tabs = new TabControl();
			tabs.Dock = DockStyle.Fill;
			// The order here numbers the tabs Strona 1 to Strona 8.
			Control[] pages = { this.Page1, this.Page2, this.Page3, this.Page4, this.Page5, this.Page6, this.Page7, this.Page8 };
			for (int i = 0; i < pages.Length; i++)
			{
				TabPage tab = new TabPage("Strona " + (i + 1));
				tab.Controls.Add(pages[i]);
				tabs.TabPages.Add(tab);
			}
			this.Controls.Add(tabs);
		}
	}

	// A page of the module's form, with the helpers that build and lay out its controls.
	public class TetnicePage : UserControl
	{
		/// <summary>
		/// The first entry, prawej i lewej, is the side Initialize stores by default for the combos
		/// built from this list.
		/// </summary>
		protected static readonly string[] Strony = { "prawej i lewej", "prawej", "lewej" };

		public TetnicePage()
		{
			this.Dock = DockStyle.Fill;
			// Fill sets fixed positions and a docked page does not grow, so scrolling is what
			// reaches rows past the tab's height.
			this.AutoScroll = true;
		}

		protected static CheckBox NewCheck(string text)
		{
			return Sized(new CheckBox(), text);
		}

		protected static RadioButton NewRadio(string text)
		{
			return Sized(new RadioButton(), text);
		}

		// One check box, or one radio button, for each text, in their order.
		protected static Control[] Options(bool radio, params string[] texts)
		{
			Control[] options = new Control[texts.Length];
			for (int i = 0; i < texts.Length; i++)
				options[i] = radio ? (Control)NewRadio(texts[i]) : NewCheck(texts[i]);
			return options;
		}

		protected static NumericUpDown NewNumber()
		{
			NumericUpDown number = new NumericUpDown();
			// Two decimals and a range of 0 to 1000; Minimum keeps its default of 0, so negative
			// values cannot be entered.
			number.DecimalPlaces = 2;
			number.Maximum = 1000;
			number.Width = 70;
			return number;
		}

		protected static TextBox NewText(int width)
		{
			TextBox text = new TextBox();
			text.Width = width;
			return text;
		}

		protected static ComboBox NewCombo(params string[] items)
		{
			ComboBox combo = new ComboBox();
			// The default drop-down style also takes typed text, so the stored string need not be
			// one of the items.
			combo.Items.AddRange(items);
			combo.Width = 130;
			return combo;
		}

		protected static GroupBox NewGroup(string text)
		{
			GroupBox group = new GroupBox();
			group.Text = text;
			return group;
		}

		// Adds the items to the box in rows, left to right, and sizes the box to hold them:
		// null starts a new row, a string is a label, an array stands for its controls.
		protected static T Fill<T>(T box, params object[] items) where T : Control
		{
			// Rows start below a group's caption: at 20 with caption text, at 10 without. Panels
			// and pages start at 0.
			int x = 3, y = box is GroupBox ? (box.Text == "" ? 10 : 20) : 0, height = 0;
			// A group is never narrower than its caption plus 12.
			int width = box is GroupBox ? TextRenderer.MeasureText(box.Text, box.Font).Width + 12 : 0;
			foreach (object item in items)
			{
				if (item == null)
				{
					x = 3;
					// A row's height is its tallest control, so two nulls in a row add a bare
					// 4-pixel gap.
					y += height + 4;
					height = 0;
					continue;
				}
				// Any item that is not a string, a control or a control array fails the cast below
				// with InvalidCastException.
				Control[] row = item as Control[];
				if (row == null)
					row = new Control[] { item is string ? Sized(new Label(), (string)item) : (Control)item };
				foreach (Control control in row)
				{
					// Labels drop by 4 so their text lines up with the taller boxes beside them.
					control.Location = new Point(x, control is Label ? y + 4 : y);
					box.Controls.Add(control);
					x += control.Width + 4;
					width = Math.Max(width, x);
					height = Math.Max(height, control.Bottom - y);
				}
			}
			// A group with a short caption holding one 100 x 20 check box comes out 110 wide (3 +
			// 100 + 4 + 3) and 46 high (20 + 20 + 6).
			box.Size = new Size(width + 3, y + height + 6);
			return box;
		}

		private static T Sized<T>(T control, string text) where T : Control
		{
			control.Text = text;
			Size size = TextRenderer.MeasureText(text, control.Font);
			// Check boxes and radios get 24 more than their text width for the glyph, and a height
			// of at least 20.
			control.Size = control is Label ? size : new Size(size.Width + 24, Math.Max(size.Height, 20));
			return control;
		}
	}
}
