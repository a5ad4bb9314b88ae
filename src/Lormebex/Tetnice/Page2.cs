/*
 * Builds the page for the normal-vessels section: check boxes, number fields and comment boxes
 * laid out in rows by the inherited Fill helper, with each carotid artery's group made by one
 * shared builder. Public fields expose every control that carries a value, so outside code can set
 * and read them. The order in which each container receives its controls fixes their indices in
 * its Controls collection, and the tests address controls by those indices.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Section I: normal vessels.
	public class Page2 : TetnicePage
	{
		public CheckBox NaczyniaPrawidlowe = NewCheck("Naczynia prawidłowe");
		public CheckBox KompleksCheck = NewCheck("Grubość kompleksu intima-media");
		public CheckBox EchoCheck = NewCheck("Echogeniczność kompleksu intima-media");
		public GroupBox WspolneGroup, ZewnetrzneGroup, WewnetrzneGroup;
		public GroupBox EchoGroup = Fill(NewGroup(""), Options(true, Strings.Tetnice.I_ECHO));
		public Panel WspolneWyraznyPanel, ZewnetrzneWyraznyPanel, WewnetrzneWyraznyPanel;
		public Panel WspolnePrzeplywyPanel, ZewnetrznePrzeplywyPanel, WewnetrznePrzeplywyPanel, KregowePrzeplywyPanel;
		public TextBox WspolneInne, ZewnetrzneInne, WewnetrzneInne, KregoweInne;
		public TextBox Komentarz1 = NewText(600), Komentarz2 = NewText(600);
		public NumericUpDown CCA = NewNumber(), ICA = NewNumber();

		public Page2()
		{
			// These groups are built here rather than in field initializers because each call
			// hands back panels and a text box through out parameters, and a field initializer
			// cannot pass another instance field by out.
			this.WspolneGroup = Tetnica("Tętnice szyjne wspólne", out this.WspolneWyraznyPanel, out this.WspolnePrzeplywyPanel, out this.WspolneInne);
			this.ZewnetrzneGroup = Tetnica("Tętnice szyjne zewnętrzne", out this.ZewnetrzneWyraznyPanel, out this.ZewnetrznePrzeplywyPanel, out this.ZewnetrzneInne);
			this.WewnetrzneGroup = Tetnica("Tętnice szyjne wewnętrzne", out this.WewnetrzneWyraznyPanel, out this.WewnetrznePrzeplywyPanel, out this.WewnetrzneInne);
			this.KregowePrzeplywyPanel = Przeplywy(out this.KregoweInne);
			Fill(this, this.NaczyniaPrawidlowe, null, this.WspolneGroup, null, this.ZewnetrzneGroup, null, this.WewnetrzneGroup, null,
				Fill(NewGroup("Tętnice kręgowe – przepływy dogłowowe"), this.KregowePrzeplywyPanel), null,
				"Komentarz:", this.Komentarz1, null,
				this.KompleksCheck, "CCA (mm):", this.CCA, "ICA (mm):", this.ICA, null,
				this.EchoCheck, this.EchoGroup, null,
				"Komentarz:", this.Komentarz2);
		}

		/// <summary>
		/// In the returned group, Controls[0] is the "prawidłowo drożne" check box and 1 the next
		/// check box. The panel is at 2, the label at 3 and the flow panel at 4, because the null
		/// row break adds no control.
		/// </summary>
		private static GroupBox Tetnica(string title, out Panel wyrazny, out Panel przeplywy, out TextBox inne)
		{
			wyrazny = Fill(new Panel(), Options(false, Strings.Tetnice.I_TET));
			przeplywy = Przeplywy(out inne);
			return Fill(NewGroup(title), Options(false, "prawidłowo drożne", "bez wyraźniejszych:"), wyrazny, null, "przepływy:", przeplywy);
		}

		private static Panel Przeplywy(out TextBox inne)
		{
			inne = NewText(200);
			return Fill(new Panel(), Options(false, Strings.Tetnice.I_PRZEP), NewCheck("inne:"), inne);
		}
	}
}
