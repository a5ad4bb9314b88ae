/*
 * Builds the last page: a recommendations box, made multi-line and tall before Fill measures it,
 * and a combo offering the current user's signature.
 */
using System.Windows.Forms;

namespace Lormebex.Tetnice
{
	// Recommendations and who did the exam.
	public class Page8 : TetnicePage
	{
		public TextBox Zalecenia = NewText(600);
		public ComboBox BadanieWykonalCombo = NewCombo(User.Current.Podpis);

		public Page8()
		{
			this.Zalecenia.Multiline = true;
			this.Zalecenia.Height = 150;
			Fill(this, "Zalecenia:", null, this.Zalecenia, null, "Badanie wykonał:", this.BadanieWykonalCombo);
		}
	}
}
