/*
 * Starts the program with a TetniceModule. SetData fills its control before the control is docked
 * in the main form, and the preview button first runs GetData so the report paints from the
 * current values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lormebex.Printing;
using Lormebex.Tetnice;

namespace Lormebex
{
	public class Program
	{
		// The main window shows the module's pages; "Podgląd wydruku" opens the report on an A4 page.
		[STAThread]
		public static void Main()
		{
			TetniceModule module = new TetniceModule();
			module.SetData();
			Form form = new Form();
			form.Text = module.ToString();
			form.Size = new Size(1024, 768);
			module.Control.Dock = DockStyle.Fill;
			form.Controls.Add(module.Control);
			Button preview = new Button();
			preview.Text = "Podgląd wydruku";
			preview.Dock = DockStyle.Bottom;
			preview.Click += delegate
			{
				module.GetData();
				Form report = new Form();
				report.Text = "Podgląd wydruku";
				report.Size = new Size(860, 900);
				report.AutoScroll = true;
				Panel page = new Panel();
				page.BackColor = Color.White;
				// The render rectangle is inset 76 pixels on every side: 76 + 642 + 76 = 794 and
				// 76 + 971 + 76 = 1123.
				page.Bounds = new Rectangle(10, 10, 794, 1123);
				page.Paint += delegate(object sender, PaintEventArgs e)
				{
					// A new Render is made on every Paint, so each repaint lays out the text again
					// from the top-left.
					module.Data.FillRender(new Render(e.Graphics, new Rectangle(76, 76, 642, 971)));
				};
				report.Controls.Add(page);
				report.Show();
			};
			form.Controls.Add(preview);
			Application.Run(form);
			// Runs only after the main window closes.
			module.Dispose();
		}
	}
}
