/*
 * Drives the carotid module end to end. Each test starts it with default data and changes form
 * controls by public field or by position. It then reads the data back or renders the report and
 * checks the text. The last test checks Render's wrapping and margins directly by looking for dark
 * pixels in the bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using Lormebex.Printing;
using Lormebex.Tetnice;
using Xunit;

namespace Lormebex.Tests
{
	public class TetniceModuleTests
	{
		private static TetniceModule Start()
		{
			TetniceModule module = new TetniceModule();
			module.SetData();
			return module;
		}

		private static TetniceControl Form(TetniceModule module)
		{
			return (TetniceControl)module.Control;
		}

		/// <summary>
		/// This assumes the control at that index is a check box or a radio button; any other
		/// control makes the cast throw.
		/// </summary>
		private static bool Checked(Control container, int index)
		{
			Control option = container.Controls[index];
			return option is CheckBox ? ((CheckBox)option).Checked : ((RadioButton)option).Checked;
		}

		private static void Check(Control container, int index, bool value)
		{
			Control option = container.Controls[index];
			if (option is CheckBox)
				((CheckBox)option).Checked = value;
			else
				((RadioButton)option).Checked = value;
		}

		// The report as the program makes it: the pages read back, then drawn on an A4 page.
		private static string Report(TetniceModule module)
		{
			// GetData runs first, so the report reflects edits made on the form since the last
			// SetData.
			module.GetData();
			// 794 by 1123 pixels is A4 at 96 dpi. The page bounds leave a 76-pixel inset on every
			// side: the right edge is 76 + 642 = 718 and the bottom is 76 + 971 = 1047, each 76
			// short of the bitmap's edge.
			using (Bitmap bitmap = new Bitmap(794, 1123))
			using (Graphics graphics = Graphics.FromImage(bitmap))
				return module.Data.FillRender(new Render(graphics, new Rectangle(76, 76, 642, 971))).ToString();
		}

		[Fact]
		public void StartShowsTheDefaultsOnThePages()
		{
			TetniceControl form = Form(Start());
			Assert.IsType<TabControl>(form.Controls[0]);
			Assert.Equal(8, form.Controls[0].Controls.Count);
			Assert.True(form.Page2.NaczyniaPrawidlowe.Checked);
			Assert.True(Checked(form.Page2.WspolnePrzeplywyPanel, 0) && Checked(form.Page2.WspolnePrzeplywyPanel, 1));
			Assert.False(Checked(form.Page2.WspolnePrzeplywyPanel, 2));
			Assert.True(Checked(form.Page2.EchoGroup, 0));
			Assert.Equal("prawej i lewej", form.Page3.WspolneCombo.Text);
			Assert.Equal(User.Current.Podpis, form.Page8.BadanieWykonalCombo.Text);
		}

		[Fact]
		public void GetDataReadsTheFindingsBack()
		{
			TetniceModule module = Start();
			TetniceControl form = Form(module);
			// Check boxes read back as bit flags and radio buttons as one-based positions. Index 1
			// of the check box panel gives 2, and index 2 of the echo radio group gives 3.
			Check(form.Page2.WspolneWyraznyPanel, 1, true);
			Check(form.Page2.EchoGroup, 2, true);
			form.Page2.CCA.Value = 1.25m;
			form.Page3.WspolneCombo.Text = "lewej";
			form.Page8.Zalecenia.Text = "Kontrola za rok.";
			module.GetData();
			Assert.Equal(2, module.Data[TetniceDataModule.I_WSPOLNE_WYRAZ_KEY]);
			Assert.Equal(3, module.Data[TetniceDataModule.I_ECHO_KEY]);
			Assert.Equal(1.25, module.Data[TetniceDataModule.I_CCA_KEY]);
			Assert.Equal("lewej", module.Data[TetniceDataModule.II_WSPOLNE_STRONA_KEY]);
			Assert.Equal("Kontrola za rok.", module.Data[TetniceDataModule.ZALECENIE_KEY]);
		}

		[Fact]
		public void ReportWithTheDefaults()
		{
			string report = Report(Start());
			Assert.StartsWith("Tętnice szyjne i kręgowe\n", report);
			Assert.Contains("\nTętnice szyjne wspólne: prawidłowo drożne, przepływy prawidłowe, symetryczne\n", report);
			Assert.Contains("\nTętnice szyjne wewnętrzne: prawidłowo drożne, przepływy prawidłowe, symetryczne\n", report);
			// empty comments and recommendations leave no line of their own
			Assert.EndsWith("\nTętnice kręgowe: przepływy dogłowowe prawidłowe, symetryczne\n\nBadanie wykonał: " + User.Current.Podpis, report);
		}

		[Fact]
		public void ReportWithSectionsTwoAndThree()
		{
			TetniceModule module = Start();
			TetniceControl form = Form(module);
			form.Page3.NiewielkieZmiany.Checked = true;
			Check(form.Page3.WspolnePanel, 1, true);
			form.Page3.WspolneCombo.Text = "lewej";
			form.Page5.Zmiany.Checked = true;
			form.Page5.CCACheck.Checked = true;
			form.Page8.Zalecenia.Text = "Kontrola za rok.";
			string report = Report(module);
			// Index 1 of WspolnePanel is the side radio button, so the combo's text appears in the
			// line. The external arteries keep their default and end with a full stop.
			Assert.Contains("\nTętnice szyjne wspólne: prawidłowo drożne z widocznymi niewielkimi zmianami miażdżycowymi po stronie lewej, ", report);
			Assert.Contains("\nTętnice szyjne zewnętrzne: prawidłowo drożne.\n", report);
			Assert.Contains("\nCCA bez wyraźniejszych zwężających światło blaszek, bez zaburzeń przepływu\n", report);
			Assert.Contains("\nZalecenia: Kontrola za rok.\n", report);
		}

		[Fact]
		public void CloseDisposesTheForm()
		{
			TetniceModule module = Start();
			// The tab control is taken before disposal, so the test can show that disposing the
			// module also disposes the form's children.
			Control tabs = module.Control.Controls[0];
			module.Dispose();
			Assert.True(tabs.IsDisposed);
			Assert.True(module.Control.IsDisposed);
		}

		[Fact]
		public void ContainerHoldsBothARadioIndexAndCheckBoxBits()
		{
			TetniceModule module = Start();
			Page3 page = Form(module).Page3;
			// SetData pushes these values into the form. Radio value 3 selects index 2, and bits 4
			// and 32 select the third box of each trio.
			module.Data[TetniceDataModule.II_ZAGIECIA_STRONA_KEY] = 3;
			module.Data[TetniceDataModule.II_ZAGIECIA_RODZAJ_KEY] = 4 | 32;
			module.SetData();
			// three radio buttons, then six check boxes, one panel and one number between them
			Assert.True(Checked(page.ZagieciePanel, 2) && ! Checked(page.ZagieciePanel, 0));
			Assert.True(Checked(page.ZagieciePanel, 5) && Checked(page.ZagieciePanel, 9));
			Assert.False(Checked(page.ZagieciePanel, 3) || Checked(page.ZagieciePanel, 4) || Checked(page.ZagieciePanel, 8));
			// Clearing the only checked radio button leaves none chosen, which reads back as 0.
			// Ticking index 3, the first check box, adds bit 1.
			Check(page.ZagieciePanel, 2, false);
			Check(page.ZagieciePanel, 3, true);
			module.GetData();
			Assert.Equal(0, module.Data[TetniceDataModule.II_ZAGIECIA_STRONA_KEY]);
			Assert.Equal(1 | 4 | 32, module.Data[TetniceDataModule.II_ZAGIECIA_RODZAJ_KEY]);
		}

		[Fact]
		public void StringsOutsideTheArrayAreLeftOut()
		{
			// String positions start at 1, so 0 and one past I_ECHO's last entry both give an
			// empty string. In GetCombination, bits past I_PRZEP's entries, here 4 and 8, add
			// nothing.
			Assert.Equal("", Strings.GetString(0, Strings.Tetnice.I_ECHO));
			Assert.Equal("", Strings.GetString(4, Strings.Tetnice.I_ECHO));
			Assert.Equal("obniżona", Strings.GetString(3, Strings.Tetnice.I_ECHO));
			Assert.Equal("prawidłowe, symetryczne", Strings.GetCombination(1 | 2 | 4, Strings.Tetnice.I_PRZEP));
			Assert.Equal("symetryczne", Strings.GetCombination(2 | 8, Strings.Tetnice.I_PRZEP));
		}

		[Fact]
		public void AnEmptyArteryHasNoLine()
		{
			TetniceModule module = Start();
			Page2 page = Form(module).Page2;
			// Index 0 of the group is the "prawidłowo drożne" check box. With it and both flow
			// options cleared, the artery contributes no line.
			Check(page.WspolneGroup, 0, false);
			Check(page.WspolnePrzeplywyPanel, 0, false);
			Check(page.WspolnePrzeplywyPanel, 1, false);
			string report = Report(module);
			Assert.DoesNotContain("Tętnice szyjne wspólne", report);
			Assert.Contains("\nTętnice szyjne zewnętrzne: prawidłowo drożne, ", report);
		}

		private static bool Ink(Bitmap bitmap, Rectangle area)
		{
			for (int x = area.Left; x < area.Right; x++)
				for (int y = area.Top; y < area.Bottom; y++)
					if (bitmap.GetPixel(x, y).R < 128)
						return true;
			return false;
		}

		[Fact]
		public void RenderKeepsToItsMargins()
		{
			using (Bitmap bitmap = new Bitmap(300, 300))
			using (Graphics graphics = Graphics.FromImage(bitmap))
			{
				// A new Bitmap starts as transparent black, whose red is 0, so without clearing it
				// Ink would find ink everywhere.
				graphics.Clear(Color.White);
				Render render = new Render(graphics, new Rectangle(10, 10, 150, 180));
				render.Write("Echogeniczność kompleksu intima-media: prawidłowa, podwyższona, obniżona");
				Assert.Equal("Echogeniczność kompleksu intima-media: prawidłowa, podwyższona, obniżona", render.ToString());
				// whole words wrap onto the next lines, none past the right edge
				Assert.False(Ink(bitmap, new Rectangle(161, 0, 139, 200)));
				// Ink below y = 40, well under the first line that starts at 10, shows that the
				// words wrapped onto later lines.
				Assert.True(Ink(bitmap, new Rectangle(0, 40, 160, 160)));

				render = new Render(graphics, new Rectangle(10, 200, 280, 90));
				// The three spaces move x by their measured width, because the format measures
				// trailing spaces. SetMargin then makes that position the indent for later lines.
				render.Write("   ");
				render.SetMargin();
				render.Write("CCA");
				render.NewLine();
				render.Write("ECA");
				render.NewLine();
				// ResetMargin runs right after NewLine, when x equals the margin, so ICA starts at
				// the left bound instead of at the indent.
				render.ResetMargin();
				render.Write("ICA");
				// the second line keeps the indent, the third starts at the left again
				Assert.False(Ink(bitmap, new Rectangle(10, 217, 4, 12)));
				Assert.True(Ink(bitmap, new Rectangle(10, 233, 4, 12)));
			}
		}
	}
}
