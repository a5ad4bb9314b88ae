/*
 * Builds the page for the vertebral arteries: a group of three exclusive findings, then diameter
 * and speed fields. It ends with a normal-or-abnormal choice whose abnormal branch is a panel of
 * independent check boxes, most of them followed by a side combo.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Section III, continued: vertebral arteries.
	public class Page7 : TetnicePage
	{
		public CheckBox KregoweCheck = NewCheck("Tętnice kręgowe");
		public CheckBox DoglowoweCheck = NewCheck("z prawidłowymi przepływami dogłowowymi");
		public CheckBox SrednicaCheck = NewCheck("Średnica światła");
		public ComboBox PrzeplywyCombo = NewCombo(Strony), KompensCombo = NewCombo(Strony), ZwezenieCombo = NewCombo(Strony);
		public ComboBox BrakPrzeplywuCombo = NewCombo(Strony), OdwrocenieCombo = NewCombo(Strony), PodkradanieCombo = NewCombo(Strony);
		/// <summary>
		/// NiedroznoscCombo lists its own three side texts instead of Strony, which every other
		/// combo here uses.
		/// </summary>
		public ComboBox TetniceCombo = NewCombo(Strony), NiedroznoscCombo = NewCombo("prawa i lewa", "prawa", "lewa");
		public NumericUpDown SredP = NewNumber(), SredL = NewNumber(), SredMaxP = NewNumber(), SredMaxL = NewNumber(), Podkradanie = NewNumber();
		public TextBox Komentarz = NewText(600), Komentarz2 = NewText(600);
		public GroupBox KregoweGroup;
		/// <summary>
		/// Its two radio buttons sit in their own panel, so the lower or upper choice does not
		/// clear ObrazPanel's radio buttons.
		/// </summary>
		public Panel ZwezeniePanel = Fill(new Panel(), Options(true, "w dolnym odcinku", "w górnym odcinku"));
		public Panel ObrazPanel, ObrazNiepPanel;

		public Page7()
		{
			// DoglowoweCheck is a check box on the first radio button's row and is not part of the
			// radio set.
			this.KregoweGroup = Fill(NewGroup(""), NewRadio("prawidłowej średnicy"), this.DoglowoweCheck, null,
				NewRadio("z kompensacyjnym wzrostem przepływu po stronie:"), this.PrzeplywyCombo, null,
				NewRadio("z wyraźną asymetrią przepływu"));
			this.ObrazNiepPanel = Fill(new Panel(), NewCheck("kompensacyjny wzrost przepływu po stronie:"), this.KompensCombo, null,
				NewCheck("zwężenie tętnicy kręgowej:"), this.ZwezenieCombo, this.ZwezeniePanel, null,
				NewCheck("brak przepływu po stronie:"), this.BrakPrzeplywuCombo, null,
				NewCheck("odwracanie kierunku przepływu po stronie:"), this.OdwrocenieCombo, null,
				NewCheck("zespół podkradania (ml/min):"), this.PodkradanieCombo, this.Podkradanie, null,
				NewCheck("tętnica podobojczykowa po stronie:"), this.TetniceCombo, null,
				NewCheck("niedrożność tętnicy:"), this.NiedroznoscCombo);
			// ObrazNiepPanel has to exist before this line, because it goes into this panel after
			// the second radio button.
			this.ObrazPanel = Fill(new Panel(), NewRadio("obraz w granicach normy"), null, NewRadio("nieprawidłowości:"), this.ObrazNiepPanel);
			Fill(this, this.KregoweCheck, this.KregoweGroup, null,
				"Komentarz:", this.Komentarz, null,
				this.SrednicaCheck, "P (mm):", this.SredP, "L (mm):", this.SredL, "V max P (m/s):", this.SredMaxP, "V max L (m/s):", this.SredMaxL, null,
				this.ObrazPanel, null,
				"Komentarz:", this.Komentarz2);
		}
	}
}
