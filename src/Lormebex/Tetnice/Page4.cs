/*
 * Builds the continuation page of the minor-change section as one scrolling stack of rows. Groups
 * that refer to no other field are created in field initializers, and the ulcer panel is created
 * in the constructor. Every control is then placed on the page by a single Fill call. Each radio
 * set is a separate GroupBox or Panel, so the plaque echo, surface, ulcer and intima-media echo
 * choices exclude each other only within their own set.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Section II, continued: vertebral arteries, plaques, flow speed.
	public class Page4 : TetnicePage
	{
		public GroupBox TetniceGroup = Fill(NewGroup("Tętnice kręgowe z przepływami dogłowowymi"), Options(false, Strings.Tetnice.II_TET_KREG));
		public GroupBox EchoBlaszkiGroup = Fill(NewGroup("Echostruktura blaszek"), Options(true, Strings.Tetnice.II_ECHO_BLASZ));
		public GroupBox PowierzchniaGroup = Fill(NewGroup("Powierzchnia blaszek"), Options(true, "gładka", "nierówna"));
		public GroupBox EchoGroup = Fill(NewGroup(""), Options(true, Strings.Tetnice.I_ECHO));
		public CheckBox WObrebieCheck = NewCheck("Blaszki miażdżycowe w obrębie:");
		public CheckBox ZwapnieniaCheck = NewCheck("ze zwapnieniami");
		public CheckBox PredkoscCheck = NewCheck("Prędkość przepływu");
		public CheckBox KompleksCheck = NewCheck("Grubość kompleksu intima-media");
		public CheckBox EchoCheck = NewCheck("Echogeniczność kompleksu intima-media");
		public TextBox Obrab = NewText(200), BlaszkiKoment = NewText(600), PredkoscKoment = NewText(600), Komentarz2 = NewText(600);
		public NumericUpDown Grubosc = NewNumber(), Dlugosc = NewNumber(), Ubytki = NewNumber();
		public NumericUpDown CCAP = NewNumber(), ICAP = NewNumber(), CCAL = NewNumber(), ICAL = NewNumber();
		public NumericUpDown CCA = NewNumber(), ICA = NewNumber();
		public Panel UbytkiPanel;

		public Page4()
		{
			// An instance field initializer cannot read another instance field, so a panel that
			// contains the Ubytki field has to be built here.
			this.UbytkiPanel = Fill(new Panel(), Options(true, "bez wyraźniejszych ubytków", "z ubytkami szerokości (mm):"), this.Ubytki);
			// Each string becomes a new Label, so the three "Komentarz:" labels are separate
			// controls.
			Fill(this, this.TetniceGroup, null,
				this.WObrebieCheck, this.Obrab, "grubość (mm):", this.Grubosc, "długość (mm):", this.Dlugosc, null,
				this.EchoBlaszkiGroup, this.ZwapnieniaCheck, null,
				this.PowierzchniaGroup, this.UbytkiPanel, null,
				"Komentarz:", this.BlaszkiKoment, null,
				this.PredkoscCheck, "CCA P (m/s):", this.CCAP, "ICA P (m/s):", this.ICAP,
				"CCA L (m/s):", this.CCAL, "ICA L (m/s):", this.ICAL, null,
				"Komentarz:", this.PredkoscKoment, null,
				this.KompleksCheck, "CCA (mm):", this.CCA, "ICA (mm):", this.ICA, null,
				this.EchoCheck, this.EchoGroup, null,
				"Komentarz:", this.Komentarz2);
		}
	}
}
