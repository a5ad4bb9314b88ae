/*
 * Builds the page for minor changes. Each vessel gets its own panel with two radio buttons and a
 * side combo. Windows Forms radio buttons only exclude siblings in the same container, so a choice
 * for one vessel never clears another vessel's choice.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Section II: minor changes.
	public class Page3 : TetnicePage
	{
		public CheckBox NiewielkieZmiany = NewCheck("Niewielkie zmiany");
		public CheckBox ZagieciaCheck = NewCheck("Zagięcia");
		public CheckBox ZwezenieCheck = NewCheck("Czynnościowe zwężenie");
		public CheckBox DopplerCheck = NewCheck("Badanie Dopplerowskie");
		public Panel WspolnePanel, ZewnetrznePanel, WewnetrznePanel, ZagieciePanel;
		public Panel GornyPanel = Fill(new Panel(), Options(false, Strings.Tetnice.II_ZAGIECIA_ICA));
		public ComboBox WspolneCombo = NewCombo(Strony), ZewnetrzneCombo = NewCombo(Strony), WewnetrzneCombo = NewCombo(Strony);
		public GroupBox ZagieciaGroup, DopplerGroup;
		public NumericUpDown Przyspieszenie = NewNumber(), Zwezenie = NewNumber();
		public TextBox CCA = NewText(300), ECA = NewText(300), ICA = NewText(300);

		public Page3()
		{
			this.WspolnePanel = Naczynie(this.WspolneCombo);
			this.ZewnetrznePanel = Naczynie(this.ZewnetrzneCombo);
			this.WewnetrznePanel = Naczynie(this.WewnetrzneCombo);
			// In this panel, the three radio buttons are at indices 0–2 and the first three check
			// boxes at 3–5. GornyPanel is at 6, the next three check boxes at 7–9 and the number
			// at 10.
			this.ZagieciePanel = Fill(new Panel(), Options(true, Strings.Tetnice.II_ZAGIECIA), null,
				Options(false, "w obrębie CCA/ICA", "powyżej opuszki", "w górnym odcinku ICA:"), this.GornyPanel, null,
				Options(false, "bez zaburzeń hemodynamicznych", "z turbulencją", "z przyspieszeniem do (m/s):"), this.Przyspieszenie);
			// The panel sits in the group next to the two not-found and found radio buttons, but
			// it is its own container, so its radio set stays independent of that pair.
			this.ZagieciaGroup = Fill(NewGroup(""), NewRadio("nie stwierdzono"), null, NewRadio("stwierdzono"), this.ZagieciePanel);
			this.DopplerGroup = Fill(NewGroup(""), NewCheck("CCA bez odchyleń"), this.CCA, null,
				NewCheck("ECA bez odchyleń"), this.ECA, null, NewCheck("ICA bez odchyleń"), this.ICA);
			Fill(this, this.NiewielkieZmiany, null,
				Fill(NewGroup("Tętnice szyjne wspólne"), this.WspolnePanel), null,
				Fill(NewGroup("Tętnice szyjne zewnętrzne"), this.ZewnetrznePanel), null,
				Fill(NewGroup("Tętnice szyjne wewnętrzne"), this.WewnetrznePanel), null,
				this.ZagieciaCheck, this.ZagieciaGroup, null,
				this.ZwezenieCheck, "(%):", this.Zwezenie, null,
				this.DopplerCheck, this.DopplerGroup);
		}

		/// <summary>
		/// Index 1 is the radio button whose side comes from the combo that follows it on the same
		/// row.
		/// </summary>
		private static Panel Naczynie(ComboBox strona)
		{
			return Fill(new Panel(), Options(true, "prawidłowo drożne", "z niewielkimi zmianami po stronie:"), strona);
		}
	}
}
