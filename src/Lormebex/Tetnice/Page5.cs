/*
 * Builds the page for marked changes: a vertebral group, then CCA and ICA blocks whose choices are
 * split into small panels and groups, each holding its own radio set. The page's own Controls also
 * hold labels, loose check boxes and numbers in row order. A single Fill call places them after
 * the constructor has built the containers that refer to other fields.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Section III: marked changes, CCA and ICA.
	public class Page5 : TetnicePage
	{
		public CheckBox Zmiany = NewCheck("Wyraźne zmiany"), CCACheck = NewCheck("CCA"), ICACheck = NewCheck("ICA");
		public CheckBox ICAZwezajacaCheck = NewCheck("zwężająca światło naczynia");
		public CheckBox ICAZwezenieCheck = NewCheck("ze zwężeniem długości (mm):");
		public RadioButton PrzyspieszenieRadio = NewRadio("z przyspieszeniem przepływu (m/s), zwężenie (%):");
		public TextBox WyrazneZmiany = NewText(400), PrawaStrona = NewText(200), LewaStrona = NewText(200);
		public NumericUpDown CCAGrubosc = NewNumber(), CCAPrzyspieszenie = NewNumber(), CCAZwezenie = NewNumber();
		public NumericUpDown ICADlugosc = NewNumber(), ICAGrubosc = NewNumber(), ICAUbytki = NewNumber(), ICAZwezenie = NewNumber();
		public NumericUpDown ICADoppler = NewNumber(), ICADopplerZwezenie = NewNumber(), ICARedukcja = NewNumber(), ICAZmniejszenie = NewNumber();
		public NumericUpDown PSV = NewNumber();
		public GroupBox KregoweGroup, CCAGroup;
		/// <summary>
		/// This group refers to no other field, so a field initializer can build it. KregoweGroup
		/// and CCAGroup contain field controls and stay null until the constructor fills them.
		/// </summary>
		public GroupBox ICAGroup = Fill(NewGroup(""), Options(true, "bez wyraźniejszych zwężających światło blaszek", "z blaszkami miażdżycowymi"));
		public Panel CCABlaszkiPanel = Fill(new Panel(), "widocznymi w części:", Options(false, Strings.Tetnice.III_WIDOCZNY));
		public Panel ICAWidocznyPanel = Fill(new Panel(), Options(false, Strings.Tetnice.III_WOBREBIE));
		public Panel ICAEchogenPanel = Fill(new Panel(), Options(false, Strings.Tetnice.III_ECHO_BLASZ));
		public Panel ICAPolozeniePanel = Fill(new Panel(), Options(true, "ekscentrycznie", "koncentrycznie"));
		public Panel CCAPrzeplywPanel, ICAPowierzchniaPanel, ICAPowyzejZwezeniaPanel;

		public Page5()
		{
			this.KregoweGroup = Fill(NewGroup("Tętnice kręgowe"), Options(false, "z prawidłowymi przepływami dogłowowymi", "obraz w granicach normy"), null,
				NewCheck("po stronie prawej:"), this.PrawaStrona, NewCheck("po stronie lewej:"), this.LewaStrona);
			this.CCAGroup = Fill(NewGroup(""), NewRadio("bez wyraźniejszych zwężających światło blaszek"), null,
				NewRadio("z blaszkami miażdżycowymi grubości do (mm):"), this.CCAGrubosc, this.CCABlaszkiPanel);
			// PrzyspieszenieRadio shares this panel with the two radio buttons from Options, which
			// gives three mutually exclusive flow choices. Its two numbers follow it on the same
			// row.
			this.CCAPrzeplywPanel = Fill(new Panel(), Options(true, "bez zaburzeń przepływu", "z turbulencją przepływu"), null,
				this.PrzyspieszenieRadio, this.CCAPrzyspieszenie, this.CCAZwezenie);
			this.ICAPowierzchniaPanel = Fill(new Panel(), Options(true, "gładka", "nierówna", "z ubytkami szerokości (mm):"), this.ICAUbytki);
			// Each radio button is followed by its own speed field, and both radio buttons share
			// one panel, so only one of the two readings can be chosen.
			this.ICAPowyzejZwezeniaPanel = Fill(new Panel(), NewRadio("bez wyraźniejszej redukcji prędkości (m/s):"), this.ICARedukcja,
				NewRadio("zmniejszenie prędkości do (m/s):"), this.ICAZmniejszenie);
			// The ICA stenosis check boxes and number are added straight to the page rather than
			// to a panel, on the same row as the position panel.
			Fill(this, this.Zmiany, "Tętnice szyjne z wyraźnymi zmianami miażdżycowymi:", this.WyrazneZmiany, null,
				this.KregoweGroup, null,
				this.CCACheck, this.CCAGroup, null,
				"przepływ:", this.CCAPrzeplywPanel, null,
				this.ICACheck, this.ICAGroup, null,
				"widocznymi w obrębie:", this.ICAWidocznyPanel, null,
				"długość blaszki (mm):", this.ICADlugosc, "grubość (mm):", this.ICAGrubosc, null,
				"echogeniczność:", this.ICAEchogenPanel, null,
				"powierzchnia:", this.ICAPowierzchniaPanel, null,
				"położenie:", this.ICAPolozeniePanel, this.ICAZwezajacaCheck, this.ICAZwezenieCheck, this.ICAZwezenie, null,
				"Doppler – prędkość w zwężeniu (m/s):", this.ICADoppler, "zwężenie (%):", this.ICADopplerZwezenie, null,
				"powyżej zwężenia:", this.ICAPowyzejZwezeniaPanel, null,
				"Iloraz PSV (ICA/CCA):", this.PSV);
		}
	}
}
