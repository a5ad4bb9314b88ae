/*
 * Builds the page for stenosis morphology, the external carotid artery and bends. It has two rows
 * of diameter fields ending in a percent text box, an ECA block made of two radio containers, and
 * a bends group. The bends group repeats the structure of the minor-change page with its own
 * control instances.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Section III, continued: morphology of the stenosis, ECA, bends.
	public class Page6 : TetnicePage
	{
		public CheckBox MorfoCheck = NewCheck("Ocena morfologiczna zwężenia");
		public CheckBox ECACheck = NewCheck("ECA"), ZagieciaCheck = NewCheck("Zagięcia");
		public RadioButton ZwezenieRadio = NewRadio("zwężenie (%):");
		public NumericUpDown Sred1 = NewNumber(), Sred2 = NewNumber(), Sred3 = NewNumber(), Sred4 = NewNumber();
		public NumericUpDown ECAPrzyspieszenie = NewNumber(), ECAZwezenie = NewNumber(), Przyspieszenie = NewNumber(), Zwezenie = NewNumber();
		/// <summary>
		/// These boxes are only 80 pixels wide, so each fits at the end of its diameter row.
		/// </summary>
		public TextBox Wzgledne = NewText(80), Bezwzgledne = NewText(80);
		public GroupBox ECAGroup, ZagieciaGroup;
		public Panel ECAOdcinekPanel = Fill(new Panel(), Options(false, Strings.Tetnice.III_ODCINEK));
		public Panel OdcinekPanel = Fill(new Panel(), Options(false, Strings.Tetnice.III_ODCINEK1));
		/// <summary>
		/// A control can have only one parent, so this page builds its own GornyPanel from the same
		/// strings as the one on the minor-change page.
		/// </summary>
		public Panel GornyPanel = Fill(new Panel(), Options(false, Strings.Tetnice.II_ZAGIECIA_ICA));
		public Panel ECABlaszkiPanel, ZagieciePanel;

		public Page6()
		{
			this.ECAGroup = Fill(NewGroup(""), NewRadio("bez wyraźniejszych zwężających światło blaszek"), null,
				NewRadio("z blaszkami miażdżycowymi w odcinku:"), this.ECAOdcinekPanel);
			// ZwezenieRadio is the third radio button in this panel, so normal flow, accelerated
			// flow and a stenosis percent exclude each other.
			this.ECABlaszkiPanel = Fill(new Panel(), NewRadio("z prawidłowym przepływem"), null,
				NewRadio("z przyspieszeniem przepływu (m/s):"), this.ECAPrzyspieszenie, this.ZwezenieRadio, this.ECAZwezenie);
			this.ZagieciePanel = Fill(new Panel(), Options(true, Strings.Tetnice.II_ZAGIECIA), null,
				Options(false, "w obrębie CCA", "w obrębie ICA"), "w odcinku:", this.OdcinekPanel, null,
				Options(false, "powyżej opuszki", "w górnym odcinku ICA:"), this.GornyPanel, null,
				Options(false, "bez zaburzeń hemodynamicznych", "z turbulencją"), null,
				NewCheck("z przyspieszeniem do (m/s), zwężenie (%):"), this.Przyspieszenie, this.Zwezenie);
			// The nesting is the same as on the minor-change page: the inner panel's radio set is
			// independent of the not-found and found pair.
			this.ZagieciaGroup = Fill(NewGroup(""), NewRadio("nie stwierdzono"), null, NewRadio("stwierdzono"), this.ZagieciePanel);
			Fill(this, this.MorfoCheck, null,
				"Zwężenie względne: średnica światła w zwężeniu (mm):", this.Sred1, "powyżej zwężenia (mm):", this.Sred2, "= (%):", this.Wzgledne, null,
				"Zwężenie bezwzględne: średnica światła w zwężeniu (mm):", this.Sred3, "całkowita (mm):", this.Sred4, "= (%):", this.Bezwzgledne, null,
				this.ECACheck, this.ECAGroup, null,
				"przepływ:", this.ECABlaszkiPanel, null,
				this.ZagieciaCheck, this.ZagieciaGroup);
		}
	}
}
