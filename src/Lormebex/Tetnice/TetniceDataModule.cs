/*
 * Holds the findings of a neck-artery ultrasound report in the inherited key-value store and turns
 * them into printed text. Initialize gives the keys declared below starting values. GetDataMap
 * pairs those keys with controls on one of the pages Page2 to Page8, and GetData and SetData run
 * that pairing through a DataMap. FillRender then reads the store with GetBool, GetInt, GetDouble
 * and GetString and writes three optional sections, each gated by its own enabled flag, followed
 * by recommendations and the signature. The type used to seed a key is the type later read for it,
 * so these methods must change together.
 */
using System.Windows.Forms;
using System.Globalization;
using Lormebex;
using Lormebex.Printing;
using Lormebex.DataModules;

namespace Lormebex.Tetnice
{
	/// <summary>
	/// Report module for one examination type; all of its state lives in the store inherited from
	/// MainDataModule, reached through this[key] and the typed Get methods.
	/// </summary>
	public class TetniceDataModule : MainDataModule
	{
		/// <summary>
		/// Runs the base constructor, then overwrites the inherited name field with this module's
		/// identifier string.
		/// </summary>
		public TetniceDataModule() : base()
		{
			name = "TetniceSzyjne";
		}
		
		/// <summary>
		/// Returns the fixed examination title; the result does not depend on any stored value.
		/// </summary>
		public override string NazwaBadania()
		{
			return "Tętnice szyjne i kręgowe";
		}

		/// <summary>
		/// Keys for section I, bound on Page2. The store is indexed by the string values, not the
		/// field names, so changing a value makes the code read and write a different entry, and
		/// two constants sharing a value would overwrite each other's data.
		/// </summary>
		public static readonly string I_ENABLED_KEY = "i_enabled";
		public static readonly string I_WSPOLNE_KEY = "i_wspol";
		public static readonly string I_WSPOLNE_WYRAZ_KEY = "i_wspol_wyr";
		public static readonly string I_WSPOLNE_PRZEP_KEY = "i_wspol_prz";
		public static readonly string I_WSPOLNE_PRZEP_I_KEY = "i_wspol_przep_i";
		public static readonly string I_ZEWN_KEY = "i_zewn";
		public static readonly string I_ZEWN_WYRAZ_KEY = "i_zewn_wyr";
		public static readonly string I_ZEWN_PRZEP_KEY = "i_zewn_przep";
		public static readonly string I_ZEWN_PRZEP_I_KEY = "i_zewn_prz_i";
		public static readonly string I_WEWN_KEY = "i_wewn";
		public static readonly string I_WEWN_WYRAZ_KEY = "i_wewn_wyr";
		public static readonly string I_WEWN_PRZEP_KEY = "i_wewn_przep";
		public static readonly string I_WEWN_PRZEP_I_KEY = "i_wewn_przep_i";
		public static readonly string I_KREG_PRZEP_KEY = "i_kreg_przep";
		public static readonly string I_KREG_PRZEP_I_KEY = "i_kreg_przep_i";
		public static readonly string I_KOMENT1_KEY = "i_koment1";
		public static readonly string I_GRUBOSC_ENABLED_KEY = "i_grub_enabled";
		public static readonly string I_CCA_KEY = "i_cca";
		public static readonly string I_ICA_KEY = "i_ica";
		public static readonly string I_ECHO_ENABLED_KEY = "i_echo_enabled";
		public static readonly string I_ECHO_KEY = "i_echo";
		public static readonly string I_KOMENT2_KEY = "i_koment2";

		/// <summary>
		/// Keys for section II, bound on Page3 and Page4. II_WSPOLNE_STRONA_KEY, II_ZEWN_STRONA_KEY
		/// and II_WEWN_STRONA_KEY hold side text that FillRender splices after "po stronie".
		/// II_ZAGIECIA_STRONA_KEY instead holds an int index.
		/// </summary>
		public static readonly string II_ENABLED_KEY = "ii_enabled";
		public static readonly string II_WSPOLNE_KEY = "ii_wspol";
		public static readonly string II_WSPOLNE_STRONA_KEY = "ii_espol_str";
		public static readonly string II_ZEWN_KEY = "ii_zew";
		public static readonly string II_ZEWN_STRONA_KEY = "ii_zew_str";
		public static readonly string II_WEWN_KEY = "ii_wew";
		public static readonly string II_WEWN_STRONA_KEY = "ii_wew_str";
		public static readonly string II_ZAGIECIA_OB_KEY = "ii_zag_ob";
		public static readonly string II_ZAGIECIA_KEY = "ii_zag";
		public static readonly string II_ZAGIECIA_STRONA_KEY = "ii_zag_str";
		public static readonly string II_ZAGIECIA_RODZAJ_KEY = "ii_zag_rodz";
		public static readonly string II_ZAGIECIA_ICA_KEY = "ii_zag_ica";
		public static readonly string II_ZAGIECIA_PRZYSP_KEY = "ii_zag_przys";
		public static readonly string II_ZWEZENIE_OB_KEY = "ii_zwez_ob";
		public static readonly string II_ZWEZENIE_KEY = "ii_zwez";
		public static readonly string II_DOPPLER_OB_KEY = "ii_doppl_ob";
		public static readonly string II_DOPPLER_KEY = "ii_doppl";
		public static readonly string II_CCA_KEY = "ii_cca";
		public static readonly string II_ECA_KEY = "ii_eca";
		public static readonly string II_ICA_KEY = "ii_ica";
		public static readonly string II_TETNICE_KEY = "ii_tet";
		public static readonly string II_BLASZKI_OB_KEY = "ii_blasz_ob";
		public static readonly string II_OBRAB_KEY = "ii_obrab";
		public static readonly string II_GRUBOSC_KEY = "ii_grub";
		public static readonly string II_DLUGOSC_KEY = "ii_dlug";
		public static readonly string II_ECHO_BLASZ_KEY = "ii_echo_blasz";
		public static readonly string II_ZWAP_KEY = "ii_zwap";
		public static readonly string II_POWIERZCHNIA_KEY = "ii_pow";
		public static readonly string II_UBYTKI_KEY = "ii_ubytk";
		public static readonly string II_UBYTKI_SZER_KEY = "ii_ubytk_szer";
		public static readonly string II_BLASZKI_KOMENT_KEY = "ii_blasz_kom";
		public static readonly string II_PREDKOSC_OB_KEY = "ii_pred_ob";
		public static readonly string II_CCAL_KEY = "ii_ccal";
		public static readonly string II_ICAL_KEY = "ii_ical";
		public static readonly string II_CCAP_KEY = "ii_ccap";
		public static readonly string II_ICAP_KEY = "ii_icap";
		public static readonly string II_PREDKOSC_KOMENT_KEY = "ii_pred_kom";
		public static readonly string II_KOMPLEKS_OB_KEY = "ii_kompleks_ob";
		public static readonly string II_KOMP_CCA_KEY = "ii_komp_cca";
		public static readonly string II_KOMP_ICA_KEY = "ii_komp_ica";
		public static readonly string II_ECHO_OB_KEY = "ii_echo_ob";
		public static readonly string II_ECHO_KEY = "ii_echo";
		public static readonly string II_KOMENT2 = "ii_koment2";

		/// <summary>
		/// Keys for section III, bound on Page5, Page6 and Page7. Every key here ending in _OB or
		/// _ENABLED is seeded as a bool and read with GetBool as a switch for a whole paragraph or
		/// clause. FillRender simply skips the values such a switch guards while it is false.
		/// </summary>
		public static readonly string III_ENABLED_KEY = "iii_enabled";
		public static readonly string III_WYRAZNE_ZMIANY_KEY = "iii_wyrazne_zmiany";
		public static readonly string III_KREGOWE_KEY = "iii_kregowe";
		public static readonly string III_PRAWA_STR_KEY = "iii_prawa_str";
		public static readonly string III_LEWA_STR_KEY = "iii_lewa_str";
		public static readonly string III_CCA_ENABLED_KEY = "iii_cca_enabled";
		public static readonly string III_CCA_KEY = "iii_cca";
		public static readonly string III_CCA_GRUBOSC_KEY = "iii_cca_grub";
		public static readonly string III_CCA_BLASZKI_KEY = "iii_cca_blaszki";
		public static readonly string III_CCA_PRZEPLYW_KEY = "iii_cca_przeplyw";
		public static readonly string III_CCA_PRZYSP_OB_KEY = "iii_przysp_ob";
		public static readonly string III_CCA_PRZYSP_KEY = "iii_cca_przysp";
		public static readonly string III_CCA_ZWEZ_KEY = "iii_cca_zwez";
		public static readonly string III_ICA_ENABLED_KEY = "iii_ica_enabled";
		public static readonly string III_ICA_KEY = "iii_ica";
		public static readonly string III_ICA_WIDOCZNY_KEY = "iii_ica_widocz";
		public static readonly string III_ICA_DLUGOSC_KEY = "iii_ica_dlug";
		public static readonly string III_ICA_GRUBOSC_KEY = "iii_ica_grub";
		public static readonly string III_ICA_ECHO_KEY = "iii_ica_echo";
		public static readonly string III_ICA_POWIERZCH_KEY = "iii_ica_pow";
		public static readonly string III_ICA_UBYTKI_KEY = "iii_ica_ubytk";
		public static readonly string III_ICA_POLOZENIE_KEY = "iii_ica_poloz";
		public static readonly string III_ICA_ZWEZAJACA_C_KEY = "iii_ica_zwezaj_c";
		public static readonly string III_ICA_ZWEZENIE_C_KEY = "iii_ica_zwez_c";
		public static readonly string III_ICA_ZWEZENIE_KEY = "iii_ica_zwez";
		public static readonly string III_DOPPLER_KEY = "iii_doppl";
		public static readonly string III_DOPPLER_ZWEZ_KEY = "iii_doppl_zwez";
		public static readonly string III_ICA_POWYZEJ_KEY = "iii_ica_powyzej";
		public static readonly string III_ICA_REDUKCJA_KEY = "iii_ica_reduk";
		public static readonly string III_ZMNIEJSZENIE_KEY = "iii_zmniejsz";
		public static readonly string III_PSV_KEY = "iii_psv";
		public static readonly string III_MORFO_ENABLED_KEY = "iii_morfo_enabl";
		public static readonly string III_SRED1_KEY = "iii_sred1";
		public static readonly string III_SRED2_KEY = "iii_sred2";
		public static readonly string III_WZGLED_KEY = "iii_wzgled";
		public static readonly string III_SRED3_KEY = "iii_sred3";
		public static readonly string III_SRED4_KEY = "iii_sred4";
		public static readonly string III_BEZWZGL_KEY = "iii_bezwzgl";
		public static readonly string III_ECA_OB_KEY = "iii_eca_ob";
		public static readonly string III_ECA_KEY = "iii_eca";
		public static readonly string III_ECA_ODC_KEY = "iii_eca_odc";
		public static readonly string III_ECA_BLASZKI_KEY = "iii_eca_blasz";
		public static readonly string III_ECA_PRZYSP_KEY = "iii_eca_przysp";
		public static readonly string III_ECA_ZWEZENIE_KEY = "iii_eca_zwez";
		public static readonly string III_ECA_ZWEZENIE_OB_KEY = "iii_eca_zwez_ob";
		public static readonly string III_ZAGIECIA_OB_KEY = "iii_zag_ob";
		public static readonly string III_ZAGIECIA_KEY = "iii_zag";
		public static readonly string III_ZAG_STRONA_KEY = "iii_zag_str";
		public static readonly string III_ZAG_RODZAJ_KEY = "iii_zag_rodz";
		public static readonly string III_ODCINEK_KEY = "iii_odc";
		public static readonly string III_GORNY_KEY = "iii_gorny";
		public static readonly string III_PRZYSP_KEY = "iii_przysp";
		public static readonly string III_ZWEZ_KEY = "iii_zwez";
		public static readonly string III_KREGOWE_OB_KEY = "iii_kreg_ob";
		public static readonly string III_KREGOWE_TET_KEY = "iii_kreg_tet";
		public static readonly string III_DOGLOWOWE_KEY = "iii_dogl";
		public static readonly string III_DOGLOWOWE_STR_KEY = "iii_dogl_str";
		public static readonly string III_SREDNICA_OB_KEY = "iii_sred_ob";
		public static readonly string III_SRED_P_KEY = "iii_sred_p";
		public static readonly string III_SRED_L_KEY = "iii_sred_l";
		public static readonly string III_SRED_MAX_P_KEY = "iii_sred_max_p";
		public static readonly string III_SRED_MAX_L_KEY = "iii_sred_max_l";
		public static readonly string III_OBRAZ_KEY = "iii_obraz";
		public static readonly string III_OBRAZ_NIEP_KEY = "iii_obraz_niep";
		public static readonly string III_KOMPENS_STR_KEY = "iii_kompens";
		public static readonly string III_ZWEZENIE_STR_KEY = "iii_zwez_str";
		public static readonly string III_ZWEZENIE_KREG_KEY = "iii_zwez_kreg";
		public static readonly string III_BRAKPRZEP_STR_KEY = "iii_brak_prze";
		public static readonly string III_ODWROCENIE_STR_KEY = "iii_odwroc";
		public static readonly string III_PODKRADANIE_STR_KEY = "iii_podkr_str";
		public static readonly string III_PODKRADANIE_KEY = "iii_podkr";
		public static readonly string III_TETNICE_STR_KEY = "iii_tet_str";
		public static readonly string III_NIEDROZNOSC_STR_KEY = "iii_niedroz_str";
		public static readonly string III_KOMENTARZ_KEY = "iii_komentarz";
		public static readonly string III_KOMENT2 = "iii_koment2";

		/// <summary>
		/// Page8 keys. FillRender prints the recommendations only when they are not empty, and
		/// prints the signature line after every section regardless of the section flags.
		/// </summary>
		public static readonly string ZALECENIE_KEY = "zalecenia";
		public static readonly string BADANIE_KEY = "badanie";

		/// <summary>
		/// Seeds every key of this module with a value whose type matches how FillRender reads it.
		/// Bools are switches, ints are either bit masks or radio-group selections, doubles are
		/// measurements, and strings are free text or side phrases.
		/// </summary>
		public override void Initialize()
		{
			// The inherited setup runs first, and only then are this module's keys seeded.
			base.Initialize ();

			this[I_ENABLED_KEY] = true;
			// 1 is bit 1 of the patency mask. With this default the common carotid line reads only
			// "prawidłowo drożne", because bit 2 is clear.
			this[I_WSPOLNE_KEY] = 1;
			// Mask for the "bez wyraźniejszych" wording; it is consulted only when bit 2 of
			// I_WSPOLNE_KEY is set.
			this[I_WSPOLNE_WYRAZ_KEY] = 0;
			// 3 sets bits 1 and 2 of the flow mask. Bit 4 is clear, so the free text in
			// I_WSPOLNE_PRZEP_I_KEY is not appended by default.
			this[I_WSPOLNE_PRZEP_KEY] = 3;
			this[I_WSPOLNE_PRZEP_I_KEY] = "";
			// External and internal carotid keys get the same defaults as the common carotid keys
			// above, so all three lines start out identical.
			this[I_ZEWN_KEY] = 1;
			this[I_ZEWN_WYRAZ_KEY] = 0;
			this[I_ZEWN_PRZEP_KEY] = 3;
			this[I_ZEWN_PRZEP_I_KEY] = "";
			this[I_WEWN_KEY] = 1;
			this[I_WEWN_WYRAZ_KEY] = 0;
			this[I_WEWN_PRZEP_KEY] = 3;
			this[I_WEWN_PRZEP_I_KEY] = "";
			// The vertebral flow mask has no patency part; 3 again leaves bit 4, and with it the
			// free-text key, switched off.
			this[I_KREG_PRZEP_KEY] = 3;
			this[I_KREG_PRZEP_I_KEY] = "";
			this[I_KOMENT1_KEY] = "";
			// The intima-media thickness and echogenicity paragraphs start switched off, so their
			// 0.0 and 1 defaults are not printed until the flags are turned on.
			this[I_GRUBOSC_ENABLED_KEY] = false;
			this[I_CCA_KEY] = 0.0;
			this[I_ICA_KEY] = 0.0;
			this[I_ECHO_ENABLED_KEY] = false;
			this[I_ECHO_KEY] = 1;
			this[I_KOMENT2_KEY] = "";

			this[II_ENABLED_KEY] = false;
			// In section II, 1 is the first radio option, which prints "prawidłowo drożne.";
			// option 2 would print the underlined finding with the side text below.
			this[II_WSPOLNE_KEY] = 1;
			// Default side phrase, spliced after "po stronie" only when the matching radio value
			// is 2.
			this[II_WSPOLNE_STRONA_KEY] = "prawej i lewej";
			this[II_ZEWN_KEY] = 1;
			this[II_ZEWN_STRONA_KEY] = "prawej i lewej";
			this[II_WEWN_KEY] = 1;
			this[II_WEWN_STRONA_KEY] = "prawej i lewej";
			this[II_ZAGIECIA_OB_KEY] = false;
			// 1 is the radio option for "no bends found", so the side index, kind mask and
			// acceleration below are ignored until it becomes 2.
			this[II_ZAGIECIA_KEY] = 1;
			this[II_ZAGIECIA_STRONA_KEY] = 1;
			this[II_ZAGIECIA_RODZAJ_KEY] = 0;
			this[II_ZAGIECIA_ICA_KEY] = 0;
			this[II_ZAGIECIA_PRZYSP_KEY] = 0.0;
			// Flags that gate the stenosis and Doppler paragraphs. While they are false, the 0.0
			// and 0 values next to them never reach the report.
			this[II_ZWEZENIE_OB_KEY] = false;
			this[II_ZWEZENIE_KEY] = 0.0;
			this[II_DOPPLER_OB_KEY] = false;
			this[II_DOPPLER_KEY] = 0;
			this[II_CCA_KEY] = "";
			this[II_ECA_KEY] = "";
			this[II_ICA_KEY] = "";
			// 0 means no vertebral-artery line is printed in section II, because FillRender tests
			// this mask for non-zero.
			this[II_TETNICE_KEY] = 0;
			this[II_BLASZKI_OB_KEY] = false;
			this[II_OBRAB_KEY] = "";
			this[II_GRUBOSC_KEY] = 0.0;
			this[II_DLUGOSC_KEY] = 0.0;
			// Radio defaults of 1 select the first wording for plaque echo structure, surface and
			// defects once the plaque paragraph is enabled.
			this[II_ECHO_BLASZ_KEY] = 1;
			this[II_ZWAP_KEY] = false;
			this[II_POWIERZCHNIA_KEY] = 1;
			this[II_UBYTKI_KEY] = 1;
			this[II_UBYTKI_SZER_KEY] = 0.0;
			this[II_BLASZKI_KOMENT_KEY] = "";
			this[II_PREDKOSC_OB_KEY] = false;
			this[II_CCAL_KEY] = 0.0;
			this[II_ICAL_KEY] = 0.0;
			this[II_CCAP_KEY] = 0.0;
			this[II_ICAP_KEY] = 0.0;
			this[II_PREDKOSC_KOMENT_KEY] = "";
			this[II_KOMPLEKS_OB_KEY] = false;
			this[II_KOMP_CCA_KEY] = 0.0;
			this[II_KOMP_ICA_KEY] = 0.0;
			this[II_ECHO_OB_KEY] = false;
			this[II_ECHO_KEY] = 1;
			this[II_KOMENT2] = "";

			this[III_ENABLED_KEY] = false;
			this[III_WYRAZNE_ZMIANY_KEY] = "";
			// Vertebral mask for section III. 0 suppresses the line, while bits 1, 2, 4 and 8 add
			// the four phrases built in FillRender.
			this[III_KREGOWE_KEY] = 0;
			this[III_PRAWA_STR_KEY] = "";
			this[III_LEWA_STR_KEY] = "";
			this[III_CCA_ENABLED_KEY] = false;
			// CCA radio 1 prints the no-plaque wording and flow radio 1 prints ", bez zaburzeń
			// przepływu"; acceleration stays off until III_CCA_PRZYSP_OB_KEY is true.
			this[III_CCA_KEY] = 1;
			this[III_CCA_GRUBOSC_KEY] = 0.0;
			this[III_CCA_BLASZKI_KEY] = 0;
			this[III_CCA_PRZEPLYW_KEY] = 1;
			this[III_CCA_PRZYSP_OB_KEY] = false;
			this[III_CCA_PRZYSP_KEY] = 0.0;
			this[III_CCA_ZWEZ_KEY] = 0.0;
			this[III_ICA_ENABLED_KEY] = false;
			// ICA radio 1 prints only the no-plaque wording. All the plaque, Doppler and PSV
			// values below are read only under radio value 2.
			this[III_ICA_KEY] = 1;
			this[III_ICA_WIDOCZNY_KEY] = 0;
			this[III_ICA_DLUGOSC_KEY] = 0.0;
			this[III_ICA_GRUBOSC_KEY] = 0.0;
			this[III_ICA_ECHO_KEY] = 0;
			// Surface 1 is "gładka" and position 1 is "ekscentrycznie"; these are both first
			// options of their radio groups.
			this[III_ICA_POWIERZCH_KEY] = 1;
			this[III_ICA_UBYTKI_KEY] = 0.0;
			this[III_ICA_POLOZENIE_KEY] = 1;
			this[III_ICA_ZWEZAJACA_C_KEY] = false;
			this[III_ICA_ZWEZENIE_C_KEY] = false;
			this[III_ICA_ZWEZENIE_KEY] = 0.0;
			this[III_DOPPLER_KEY] = 0.0;
			this[III_DOPPLER_ZWEZ_KEY] = 0.0;
			// 1 selects the "no clear reduction" wording above the stenosis, which prints
			// III_ICA_REDUKCJA_KEY.
			this[III_ICA_POWYZEJ_KEY] = 1;
			this[III_ICA_REDUKCJA_KEY] = 0.0;
			this[III_ZMNIEJSZENIE_KEY] = 0.0;
			this[III_PSV_KEY] = 0.0;
			this[III_MORFO_ENABLED_KEY] = false;
			this[III_SRED1_KEY] = 0.0;
			this[III_SRED2_KEY] = 0.0;
			// The relative and absolute stenosis percentages are stored as strings and printed as
			// entered; nothing here computes them from the diameter values.
			this[III_WZGLED_KEY] = "";
			this[III_SRED3_KEY] = 0.0;
			this[III_SRED4_KEY] = 0.0;
			this[III_BEZWZGL_KEY] = "";
			this[III_ECA_OB_KEY] = false;
			this[III_ECA_KEY] = 1;
			this[III_ECA_ODC_KEY] = 0;
			this[III_ECA_BLASZKI_KEY] = 1;
			this[III_ECA_PRZYSP_KEY] = 0.0;
			this[III_ECA_ZWEZENIE_KEY] = 0.0;
			this[III_ECA_ZWEZENIE_OB_KEY] = false;
			this[III_ZAGIECIA_OB_KEY] = false;
			// Bend radio and side default to 1 and the kind masks to 0, so even with bends
			// switched on and option 2 chosen only the side phrase would print.
			this[III_ZAGIECIA_KEY] = 1;
			this[III_ZAG_STRONA_KEY] = 1;
			this[III_ZAG_RODZAJ_KEY] = 0;
			this[III_ODCINEK_KEY] = 0;
			this[III_GORNY_KEY] = 0;
			this[III_PRZYSP_KEY] = 0.0;
			this[III_ZWEZ_KEY] = 0.0;
			this[III_KREGOWE_OB_KEY] = false;
			// Vertebral radio 1 prints "prawidłowej średnicy". Values 2 and 3 switch to the
			// underlined compensation or asymmetry wording.
			this[III_KREGOWE_TET_KEY] = 1;
			this[III_DOGLOWOWE_KEY] = false;
			this[III_DOGLOWOWE_STR_KEY] = "prawej i lewej";
			this[III_SREDNICA_OB_KEY] = false;
			this[III_SRED_P_KEY] = 0.0;
			this[III_SRED_L_KEY] = 0.0;
			this[III_SRED_MAX_P_KEY] = 0.0;
			this[III_SRED_MAX_L_KEY] = 0.0;
			// Image radio 1 prints "Obraz w granicach normy." and the abnormality mask is read
			// only under value 2.
			this[III_OBRAZ_KEY] = 1;
			this[III_OBRAZ_NIEP_KEY] = 0;
			this[III_KOMPENS_STR_KEY] = "prawej i lewej";
			this[III_ZWEZENIE_STR_KEY] = "prawej i lewej";
			// 1 selects the lower-segment wording for vertebral stenosis, 2 the upper.
			this[III_ZWEZENIE_KREG_KEY] = 1;
			this[III_BRAKPRZEP_STR_KEY] = "prawej i lewej";
			this[III_ODWROCENIE_STR_KEY] = "prawej i lewej";
			this[III_PODKRADANIE_STR_KEY] = "prawej i lewej";
			this[III_PODKRADANIE_KEY] = 0.0;
			this[III_TETNICE_STR_KEY] = "prawej i lewej";
			// Unlike the other side phrases this one is printed right after "Tętnica ", not after
			// "po stronie", hence the different word form.
			this[III_NIEDROZNOSC_STR_KEY] = "prawa i lewa";
			this[III_KOMENTARZ_KEY] = "";
			this[III_KOMENT2] = "";

			this[ZALECENIE_KEY] = "";
			// Pre-fills the "performed by" field with the current user's signature; Page8 binds
			// this key to BadanieWykonalCombo.
			this[BADANIE_KEY] = User.Current.Podpis;
		}

		/// <summary>
		/// Builds a DataMap for whichever page the control is and registers that page's keys with
		/// their controls. The third argument mirrors how FillRender reads the key: bool keys with
		/// GetBool, double with GetDouble and string with GetString. Keys registered as CheckBox
		/// hold an int tested as a bit mask, and keys registered as RadioButton hold an int
		/// compared with small option numbers. A control matching none of the page types yields a
		/// map with no registrations.
		/// </summary>
		public override DataMap GetDataMap(System.Windows.Forms.Control control)
		{
			// The map is given this module, so its registrations refer to this module's store.
			DataMap dataMap = new DataMap(this);

			// Page2 carries all of section I.
			if (control is Page2)
			{
				Page2 page = control as Page2;
				dataMap.Register(I_ENABLED_KEY, page.NaczyniaPrawidlowe, typeof(bool));
				// Registered as CheckBox, so the group's state is one int mask, which FillRender
				// tests bit by bit.
				dataMap.Register(I_WSPOLNE_KEY, page.WspolneGroup, typeof(CheckBox));
				dataMap.Register(I_WSPOLNE_WYRAZ_KEY, page.WspolneWyraznyPanel, typeof(CheckBox));
				dataMap.Register(I_WSPOLNE_PRZEP_KEY, page.WspolnePrzeplywyPanel, typeof(CheckBox));
				// Free text that FillRender appends to the flow phrase only when bit 4 of
				// I_WSPOLNE_PRZEP_KEY is set.
				dataMap.Register(I_WSPOLNE_PRZEP_I_KEY, page.WspolneInne, typeof(string));
				dataMap.Register(I_ZEWN_KEY, page.ZewnetrzneGroup, typeof(CheckBox));
				dataMap.Register(I_ZEWN_WYRAZ_KEY, page.ZewnetrzneWyraznyPanel, typeof(CheckBox));
				dataMap.Register(I_ZEWN_PRZEP_KEY, page.ZewnetrznePrzeplywyPanel, typeof(CheckBox));
				dataMap.Register(I_ZEWN_PRZEP_I_KEY, page.ZewnetrzneInne, typeof(string));
				dataMap.Register(I_WEWN_KEY, page.WewnetrzneGroup, typeof(CheckBox));
				dataMap.Register(I_WEWN_WYRAZ_KEY, page.WewnetrzneWyraznyPanel, typeof(CheckBox));
				dataMap.Register(I_WEWN_PRZEP_KEY, page.WewnetrznePrzeplywyPanel, typeof(CheckBox));
				dataMap.Register(I_WEWN_PRZEP_I_KEY, page.WewnetrzneInne, typeof(string));
				dataMap.Register(I_KREG_PRZEP_KEY, page.KregowePrzeplywyPanel, typeof(CheckBox));
				dataMap.Register(I_KREG_PRZEP_I_KEY, page.KregoweInne, typeof(string));
				dataMap.Register(I_KOMENT1_KEY, page.Komentarz1, typeof(string));
				dataMap.Register(I_GRUBOSC_ENABLED_KEY, page.KompleksCheck, typeof(bool));
				dataMap.Register(I_CCA_KEY, page.CCA, typeof(double));
				dataMap.Register(I_ICA_KEY, page.ICA, typeof(double));
				dataMap.Register(I_ECHO_ENABLED_KEY, page.EchoCheck, typeof(bool));
				// Registered as RadioButton, so a single selected-option number is stored and
				// later used as an index into the I_ECHO string table.
				dataMap.Register(I_ECHO_KEY, page.EchoGroup, typeof(RadioButton));
				dataMap.Register(I_KOMENT2_KEY, page.Komentarz2, typeof(string));
			}
			// Page3 carries the first half of section II, including its enable flag; Page4 carries
			// the rest.
			if (control is Page3)
			{
				Page3 page = control as Page3;
				// Bound to the section II master switch read at the start of that section in
				// FillRender.
				dataMap.Register(II_ENABLED_KEY, page.NiewielkieZmiany, typeof(bool));
				dataMap.Register(II_WSPOLNE_KEY, page.WspolnePanel, typeof(RadioButton));
				dataMap.Register(II_WSPOLNE_STRONA_KEY, page.WspolneCombo, typeof(string));
				dataMap.Register(II_ZEWN_KEY, page.ZewnetrznePanel, typeof(RadioButton));
				dataMap.Register(II_ZEWN_STRONA_KEY, page.ZewnetrzneCombo, typeof(string));
				dataMap.Register(II_WEWN_KEY, page.WewnetrznePanel, typeof(RadioButton));
				dataMap.Register(II_WEWN_STRONA_KEY, page.WewnetrzneCombo, typeof(string));
				dataMap.Register(II_ZAGIECIA_OB_KEY, page.ZagieciaCheck, typeof(bool));
				dataMap.Register(II_ZAGIECIA_KEY, page.ZagieciaGroup, typeof(RadioButton));
				// ZagieciePanel is registered twice, once as RadioButton for the side index and
				// once as CheckBox for the kind mask, so both values come from the same panel.
				dataMap.Register(II_ZAGIECIA_STRONA_KEY, page.ZagieciePanel, typeof(RadioButton));
				dataMap.Register(II_ZAGIECIA_RODZAJ_KEY, page.ZagieciePanel, typeof(CheckBox));
				dataMap.Register(II_ZAGIECIA_ICA_KEY, page.GornyPanel, typeof(CheckBox));
				dataMap.Register(II_ZAGIECIA_PRZYSP_KEY, page.Przyspieszenie, typeof(double));
				dataMap.Register(II_ZWEZENIE_OB_KEY, page.ZwezenieCheck, typeof(bool));
				dataMap.Register(II_ZWEZENIE_KEY, page.Zwezenie, typeof(double));
				dataMap.Register(II_DOPPLER_OB_KEY, page.DopplerCheck, typeof(bool));
				dataMap.Register(II_DOPPLER_KEY, page.DopplerGroup, typeof(CheckBox));
				// These CCA, ECA and ICA fields are strings here, while on Page2 and Page4
				// controls of the same names are bound as doubles; the page type decides which
				// binding applies.
				dataMap.Register(II_CCA_KEY, page.CCA, typeof(string));
				dataMap.Register(II_ECA_KEY, page.ECA, typeof(string));
				dataMap.Register(II_ICA_KEY, page.ICA, typeof(string));
			}
			// Page4 completes section II: vertebral flow mask, plaques, velocities, intima-media
			// thickness and echogenicity.
			if (control is Page4)
			{
				Page4 page = control as Page4;
				// A mask bound to the whole group; any non-zero value makes FillRender print the
				// vertebral line.
				dataMap.Register(II_TETNICE_KEY, page.TetniceGroup, typeof(CheckBox));
				dataMap.Register(II_BLASZKI_OB_KEY, page.WObrebieCheck, typeof(bool));
				dataMap.Register(II_OBRAB_KEY, page.Obrab, typeof(string));
				dataMap.Register(II_GRUBOSC_KEY, page.Grubosc, typeof(double));
				dataMap.Register(II_DLUGOSC_KEY, page.Dlugosc, typeof(double));
				dataMap.Register(II_ECHO_BLASZ_KEY, page.EchoBlaszkiGroup, typeof(RadioButton));
				dataMap.Register(II_ZWAP_KEY, page.ZwapnieniaCheck, typeof(bool));
				dataMap.Register(II_POWIERZCHNIA_KEY, page.PowierzchniaGroup, typeof(RadioButton));
				dataMap.Register(II_UBYTKI_KEY, page.UbytkiPanel, typeof(RadioButton));
				dataMap.Register(II_UBYTKI_SZER_KEY, page.Ubytki, typeof(double));
				dataMap.Register(II_BLASZKI_KOMENT_KEY, page.BlaszkiKoment, typeof(string));
				dataMap.Register(II_PREDKOSC_OB_KEY, page.PredkoscCheck, typeof(bool));
				// Left (L) and right (P) velocities for CCA and ICA; FillRender prints the P pair
				// under "strona prawa" and the L pair under "strona lewa".
				dataMap.Register(II_CCAL_KEY, page.CCAL, typeof(double));
				dataMap.Register(II_ICAL_KEY, page.ICAL, typeof(double));
				dataMap.Register(II_CCAP_KEY, page.CCAP, typeof(double));
				dataMap.Register(II_ICAP_KEY, page.ICAP, typeof(double));
				dataMap.Register(II_PREDKOSC_KOMENT_KEY, page.PredkoscKoment, typeof(string));
				dataMap.Register(II_KOMPLEKS_OB_KEY, page.KompleksCheck, typeof(bool));
				dataMap.Register(II_KOMP_CCA_KEY, page.CCA, typeof(double));
				dataMap.Register(II_KOMP_ICA_KEY, page.ICA, typeof(double));
				dataMap.Register(II_ECHO_OB_KEY, page.EchoCheck, typeof(bool));
				dataMap.Register(II_ECHO_KEY, page.EchoGroup, typeof(RadioButton));
				dataMap.Register(II_KOMENT2, page.Komentarz2, typeof(string));
			}
			// Page5 holds the section III switch plus the CCA and ICA findings.
			if (control is Page5)
			{
				Page5 page = control as Page5;
				// Master switch for everything printed between the "Strony 5-7" marker and the
				// Page8 output.
				dataMap.Register(III_ENABLED_KEY, page.Zmiany, typeof(bool));
				dataMap.Register(III_WYRAZNE_ZMIANY_KEY, page.WyrazneZmiany, typeof(string));
				dataMap.Register(III_KREGOWE_KEY, page.KregoweGroup, typeof(CheckBox));
				dataMap.Register(III_PRAWA_STR_KEY, page.PrawaStrona, typeof(string));
				dataMap.Register(III_LEWA_STR_KEY, page.LewaStrona, typeof (string));
				dataMap.Register(III_CCA_ENABLED_KEY, page.CCACheck, typeof(bool));
				dataMap.Register(III_CCA_KEY, page.CCAGroup, typeof(RadioButton));
				dataMap.Register(III_CCA_GRUBOSC_KEY, page.CCAGrubosc, typeof(double));
				dataMap.Register(III_CCA_BLASZKI_KEY, page.CCABlaszkiPanel, typeof(CheckBox));
				dataMap.Register(III_CCA_PRZEPLYW_KEY, page.CCAPrzeplywPanel, typeof(RadioButton));
				// A bool read as a switch; the acceleration and CCA stenosis values are printed
				// only while it is true.
				dataMap.Register(III_CCA_PRZYSP_OB_KEY, page.PrzyspieszenieRadio, typeof(bool));
				dataMap.Register(III_CCA_PRZYSP_KEY, page.CCAPrzyspieszenie, typeof(double));
				dataMap.Register(III_CCA_ZWEZ_KEY, page.CCAZwezenie, typeof(double));
				dataMap.Register(III_ICA_ENABLED_KEY, page.ICACheck, typeof(bool));
				dataMap.Register(III_ICA_KEY, page.ICAGroup, typeof(RadioButton));
				dataMap.Register(III_ICA_WIDOCZNY_KEY, page.ICAWidocznyPanel, typeof(CheckBox));
				dataMap.Register(III_ICA_DLUGOSC_KEY, page.ICADlugosc, typeof(double));
				dataMap.Register(III_ICA_GRUBOSC_KEY, page.ICAGrubosc, typeof(double));
				dataMap.Register(III_ICA_ECHO_KEY, page.ICAEchogenPanel, typeof(CheckBox));
				dataMap.Register(III_ICA_POWIERZCH_KEY, page.ICAPowierzchniaPanel, typeof(RadioButton));
				dataMap.Register(III_ICA_UBYTKI_KEY, page.ICAUbytki, typeof(double));
				dataMap.Register(III_ICA_POLOZENIE_KEY, page.ICAPolozeniePanel, typeof(RadioButton));
				dataMap.Register(III_ICA_ZWEZAJACA_C_KEY, page.ICAZwezajacaCheck, typeof(bool));
				dataMap.Register(III_ICA_ZWEZENIE_C_KEY, page.ICAZwezenieCheck, typeof(bool));
				dataMap.Register(III_ICA_ZWEZENIE_KEY, page.ICAZwezenie, typeof(double));
				// The Doppler velocity and stenosis value are printed only inside the ICA plaque
				// branch (radio value 2).
				dataMap.Register(III_DOPPLER_KEY, page.ICADoppler, typeof(double));
				dataMap.Register(III_DOPPLER_ZWEZ_KEY, page.ICADopplerZwezenie, typeof(double));
				dataMap.Register(III_ICA_POWYZEJ_KEY, page.ICAPowyzejZwezeniaPanel, typeof(RadioButton));
				dataMap.Register(III_ICA_REDUKCJA_KEY, page.ICARedukcja, typeof(double));
				dataMap.Register(III_ZMNIEJSZENIE_KEY, page.ICAZmniejszenie, typeof(double));
				dataMap.Register(III_PSV_KEY, page.PSV, typeof(double));
			}
			// Page6 holds the morphological assessment, the ECA findings and the section III
			// bends.
			if (control is Page6)
			{
				Page6 page = control as Page6;
				dataMap.Register(III_MORFO_ENABLED_KEY, page.MorfoCheck, typeof(bool));
				dataMap.Register(III_SRED1_KEY, page.Sred1, typeof(double));
				dataMap.Register(III_SRED2_KEY, page.Sred2, typeof(double));
				dataMap.Register(III_WZGLED_KEY, page.Wzgledne, typeof(string));
				dataMap.Register(III_SRED3_KEY, page.Sred3, typeof(double));
				dataMap.Register(III_SRED4_KEY, page.Sred4, typeof(double));
				dataMap.Register(III_BEZWZGL_KEY, page.Bezwzgledne, typeof(string));
				dataMap.Register(III_ECA_OB_KEY, page.ECACheck, typeof(bool));
				dataMap.Register(III_ECA_KEY, page.ECAGroup, typeof(RadioButton));
				dataMap.Register(III_ECA_ODC_KEY, page.ECAOdcinekPanel, typeof(CheckBox));
				dataMap.Register(III_ECA_BLASZKI_KEY, page.ECABlaszkiPanel, typeof(RadioButton));
				dataMap.Register(III_ECA_PRZYSP_KEY, page.ECAPrzyspieszenie, typeof(double));
				dataMap.Register(III_ECA_ZWEZENIE_KEY, page.ECAZwezenie, typeof(double));
				// Bool switch guarding the ECA stenosis percentage.
				dataMap.Register(III_ECA_ZWEZENIE_OB_KEY, page.ZwezenieRadio, typeof(bool));
				dataMap.Register(III_ZAGIECIA_OB_KEY, page.ZagieciaCheck, typeof(bool));
				dataMap.Register(III_ZAGIECIA_KEY, page.ZagieciaGroup, typeof(RadioButton));
				// As on Page3, one panel supplies both the side index and the bend-kind mask.
				dataMap.Register(III_ZAG_STRONA_KEY, page.ZagieciePanel, typeof(RadioButton));
				dataMap.Register(III_ZAG_RODZAJ_KEY, page.ZagieciePanel, typeof(CheckBox));
				dataMap.Register(III_ODCINEK_KEY, page.OdcinekPanel, typeof(CheckBox));
				dataMap.Register(III_GORNY_KEY, page.GornyPanel, typeof(CheckBox));
				dataMap.Register(III_PRZYSP_KEY, page.Przyspieszenie, typeof(double));
				dataMap.Register(III_ZWEZ_KEY, page.Zwezenie, typeof(double));
			}
			// Page7 holds the section III vertebral findings, the abnormality list and the section
			// comments.
			if (control is Page7)
			{
				Page7 page = control as Page7;
				dataMap.Register(III_KREGOWE_OB_KEY, page.KregoweCheck, typeof(bool));
				dataMap.Register(III_KREGOWE_TET_KEY, page.KregoweGroup, typeof(RadioButton));
				dataMap.Register(III_DOGLOWOWE_KEY, page.DoglowoweCheck, typeof(bool));
				// A side phrase spliced after "po stronie" when the vertebral radio value is 2.
				dataMap.Register(III_DOGLOWOWE_STR_KEY, page.PrzeplywyCombo, typeof(string));
				dataMap.Register(III_SREDNICA_OB_KEY, page.SrednicaCheck, typeof(bool));
				dataMap.Register(III_SRED_P_KEY, page.SredP, typeof(double));
				dataMap.Register(III_SRED_L_KEY, page.SredL, typeof(double));
				dataMap.Register(III_SRED_MAX_P_KEY, page.SredMaxP, typeof(double));
				dataMap.Register(III_SRED_MAX_L_KEY, page.SredMaxL, typeof(double));
				// Radio value that chooses between the normal-image sentence and the abnormality
				// list bound on the next line.
				dataMap.Register(III_OBRAZ_KEY, page.ObrazPanel, typeof(RadioButton));
				dataMap.Register(III_OBRAZ_NIEP_KEY, page.ObrazNiepPanel, typeof(CheckBox));
				dataMap.Register(III_KOMPENS_STR_KEY, page.KompensCombo, typeof(string));
				dataMap.Register(III_ZWEZENIE_STR_KEY, page.ZwezenieCombo, typeof(string));
				dataMap.Register(III_ZWEZENIE_KREG_KEY, page.ZwezeniePanel, typeof(RadioButton));
				dataMap.Register(III_BRAKPRZEP_STR_KEY, page.BrakPrzeplywuCombo, typeof(string));
				dataMap.Register(III_ODWROCENIE_STR_KEY, page.OdwrocenieCombo, typeof(string));
				dataMap.Register(III_PODKRADANIE_STR_KEY, page.PodkradanieCombo, typeof(string));
				dataMap.Register(III_PODKRADANIE_KEY, page.Podkradanie, typeof(double));
				dataMap.Register(III_TETNICE_STR_KEY, page.TetniceCombo, typeof(string));
				dataMap.Register(III_NIEDROZNOSC_STR_KEY, page.NiedroznoscCombo, typeof(string));
				dataMap.Register(III_KOMENTARZ_KEY, page.Komentarz, typeof(string));
				dataMap.Register(III_KOMENT2, page.Komentarz2, typeof(string));
			}
			// Page8 holds the recommendations and the signature.
			if (control is Page8)
			{
				Page8 page = control as Page8;
				dataMap.Register(ZALECENIE_KEY, page.Zalecenia, typeof(string));
				// The signature text printed after "Badanie wykonał: " at the end of every report.
				dataMap.Register(BADANIE_KEY, page.BadanieWykonalCombo, typeof(string));
			}
			// Returns a map even when no page type matched, so callers can always call Get or Set
			// on it.
			return dataMap;
		}

		/// <summary>
		/// Runs the inherited handling, then builds a fresh map for this control and calls its Get.
		/// GetData and SetData differ only in which of Get and Set they call on the map.
		/// </summary>
		public override void GetData(Control control)
		{
			base.GetData (control);
			DataMap dataMap = GetDataMap(control);

			dataMap.Get();
		}
	
		/// <summary>
		/// Same sequence as GetData, but it ends with the map's Set call.
		/// </summary>
		public override void SetData(Control control)
		{
			base.SetData (control);
			DataMap dataMap = GetDataMap(control);

			dataMap.Set();
		}

		/// <summary>
		/// Writes the report body onto the render the base class returns. Sections I, II and III
		/// each appear only when their enabled flag is true, in that order, and the recommendations
		/// and signature follow. Text is built by alternating bold headings with the default font,
		/// and the underline font is used for abnormal findings.
		/// </summary>
		public override Render FillRender(Render render)
		{
			// Later writes go to whatever render the base returns, not necessarily the one passed
			// in.
			render = base.FillRender (render);

			// Scratch value reused by most blocks below; every block assigns it from the store
			// before testing it.
			int iVal=0;

			// Strona 2
			if (GetBool(I_ENABLED_KEY))
			{
				// The common carotid line is skipped when EmptyAll reports all four of its keys
				// empty.
				if (! EmptyAll(I_WSPOLNE_KEY, I_WSPOLNE_PRZEP_I_KEY, I_WSPOLNE_PRZEP_KEY, I_WSPOLNE_WYRAZ_KEY))
				{
					// The heading is written in bold, then the font is switched back so the
					// findings print in the default font.
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice szyjne wspólne: ");
					render.Font(Render.DefaultFont);
					string sTmp = "";
					// The phrase is collected in sTmp so that ", " separators are inserted only
					// between parts actually present.
					iVal = GetInt(I_WSPOLNE_KEY);
					// (iVal | 1) == iVal holds exactly when bit 1 is already set, since OR-ing in
					// a set bit changes nothing. For iVal = 3, 3 | 1 = 3 passes; for iVal = 2, 2 |
					// 1 = 3 fails.
					if ((iVal | 1) == iVal)
						sTmp += "prawidłowo drożne";
					// Bit 2 adds the "bez wyraźniejszych" clause. With iVal = 3 both clauses
					// appear, joined as "prawidłowo drożne, bez wyraźniejszych …".
					if ((iVal | 2) == iVal)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "bez wyraźniejszych ";
						sTmp += Strings.GetCombination(GetInt(I_WSPOLNE_WYRAZ_KEY), Strings.Tetnice.I_TET);
					}
					// The flow mask comes from a different key than the patency mask, so iVal is
					// reloaded here. A value of 0 drops the whole "przepływy" part.
					iVal = GetInt(I_WSPOLNE_PRZEP_KEY);
					if (iVal != 0)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "przepływy ";
						// The mask is passed whole to GetCombination with the I_PRZEP table, and
						// bit 4 is additionally checked here for the free-text entry.
						string sPrzep = Strings.GetCombination(iVal, Strings.Tetnice.I_PRZEP);
						// With the default 3, bit 4 is clear and no free text is added. With 7,
						// the free text follows the combination, and the comma is added only if
						// the combination is non-empty.
						if ((iVal | 4) == iVal)
						{
							if (sPrzep != "")
								sPrzep += ", ";
							sPrzep += GetString(I_WSPOLNE_PRZEP_I_KEY);
						}
						sTmp += sPrzep;
					}
					// If only the free-text key is filled while both masks are 0, the heading is
					// followed by an empty string.
					render.Write(sTmp);
					render.NewLine();
				}

				// Same construction as the common carotid line, built from the external-artery
				// keys.
				if (! EmptyAll(I_ZEWN_KEY, I_ZEWN_PRZEP_I_KEY, I_ZEWN_PRZEP_KEY, I_ZEWN_WYRAZ_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice szyjne zewnętrzne: ");
					render.Font(Render.DefaultFont);
					string sTmp = "";
					iVal = GetInt(I_ZEWN_KEY);
					if ((iVal | 1) == iVal)
						sTmp += "prawidłowo drożne";
					if ((iVal | 2) == iVal)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "bez wyraźniejszych ";
						sTmp += Strings.GetCombination(GetInt(I_ZEWN_WYRAZ_KEY), Strings.Tetnice.I_TET);
					}
					iVal = GetInt(I_ZEWN_PRZEP_KEY);
					if (iVal != 0)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "przepływy ";
						string sPrzep = Strings.GetCombination(iVal, Strings.Tetnice.I_PRZEP);
						if ((iVal | 4) == iVal)
						{
							if (sPrzep != "")
								sPrzep += ", ";
							sPrzep += GetString(I_ZEWN_PRZEP_I_KEY);
						}
						sTmp += sPrzep;
					}
					render.Write(sTmp);
					render.NewLine();
				}

				// Same construction again, built from the internal-artery keys.
				if (! EmptyAll(I_WEWN_KEY, I_WEWN_PRZEP_I_KEY, I_WEWN_PRZEP_KEY, I_WEWN_WYRAZ_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice szyjne wewnętrzne: ");
					render.Font(Render.DefaultFont);
					string sTmp = "";
					iVal = GetInt(I_WEWN_KEY);
					if ((iVal | 1) == iVal)
						sTmp += "prawidłowo drożne";
					if ((iVal | 2) == iVal)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "bez wyraźniejszych ";
						sTmp += Strings.GetCombination(GetInt(I_WEWN_WYRAZ_KEY), Strings.Tetnice.I_TET);
					}
					iVal = GetInt(I_WEWN_PRZEP_KEY);
					if (iVal != 0)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "przepływy ";
						string sPrzep = Strings.GetCombination(iVal, Strings.Tetnice.I_PRZEP);
						if ((iVal | 4) == iVal)
						{
							if (sPrzep != "")
								sPrzep += ", ";
							sPrzep += GetString(I_WEWN_PRZEP_I_KEY);
						}
						sTmp += sPrzep;
					}
					render.Write(sTmp);
					render.NewLine();
				}

				// The vertebral line checks only the flow mask and its free text, because there is
				// no patency mask for it.
				if (! EmptyAll(I_KREG_PRZEP_KEY, I_KREG_PRZEP_I_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice kręgowe: ");
					render.Font(Render.DefaultFont);
					string sTmp = "";
					iVal = GetInt(I_KREG_PRZEP_KEY);
					// sTmp is still empty at this point, so no separator precedes "przepływy
					// dogłowowe".
					if (iVal != 0)
					{
						if (sTmp != "")
							sTmp += ", ";
						sTmp += "przepływy dogłowowe ";
						string sPrzep = Strings.GetCombination(iVal, Strings.Tetnice.I_PRZEP);
						if ((iVal | 4) == iVal)
						{
							if (sPrzep != "")
								sPrzep += ", ";
							sPrzep += GetString(I_KREG_PRZEP_I_KEY);
						}
						sTmp += sPrzep;
					}
					render.Write(sTmp);
					render.NewLine();
				}

				// Free comment printed on its own line, skipped when EmptyVal reports it empty.
				if (! EmptyVal(I_KOMENT1_KEY))
				{
					render.Write(GetString(I_KOMENT1_KEY));
					render.NewLine();
				}
				// Thickness values are printed as stored. InvariantCulture always gives a dot
				// decimal separator, so 0.9 prints as "0.9" regardless of system locale.
				if (GetBool(I_GRUBOSC_ENABLED_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Grubość kompleksu intima-media: ");
					render.Font(Render.DefaultFont);
					render.Write("górny odcinek CCA: " + GetDouble(I_CCA_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm, ");
					render.Write("opuszka ICA: " + GetDouble(I_ICA_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm.");
					render.NewLine();
				}
				// Echogenicity is a radio selection, so its number is used as an index via
				// Strings.GetString rather than as a mask.
				if (GetBool(I_ECHO_ENABLED_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Echogeniczność kompleksu intima-media: ");
					render.Font(Render.DefaultFont);
					// Section II reuses this same I_ECHO table for its own echogenicity line.
					render.Write(Strings.GetString(GetInt(I_ECHO_KEY), Strings.Tetnice.I_ECHO));
					render.NewLine();
				}
				// Second free comment, closing section I.
				if (! EmptyVal(I_KOMENT2_KEY))
				{
					render.Write(GetString(I_KOMENT2_KEY));
					render.NewLine();
				}
			}
			// Strony 3-4
			if (GetBool(II_ENABLED_KEY))
			{
				// Section II starts here. Unlike section I, the three carotid headings are always
				// written, so a radio value other than 1 or 2 leaves a heading with nothing after
				// it.
				render.Font(Render.DefaultBoldFont);
				render.Write("Tętnice szyjne wspólne: ");
				render.Font(Render.DefaultFont);
				iVal = GetInt(II_WSPOLNE_KEY);
				// Radio values are compared with ==, because only one option can be selected at a
				// time.
				if (iVal == 1)
					render.Write("prawidłowo drożne.");
				// Option 2 writes the underlined finding with the side phrase from
				// II_WSPOLNE_STRONA_KEY, then restores the default font.
				if (iVal == 2)
				{
					render.Font(Render.DefaultUnderlineFont);
					render.Write("prawidłowo drożne z widocznymi niewielkimi zmianami miażdżycowymi " +
						"po stronie " + GetString(II_WSPOLNE_STRONA_KEY) +
						", które nie powodują wyraźniejszego zwężenia światła naczyń.");
					render.Font(Render.DefaultFont);
				}
				render.NewLine();

				render.Font(Render.DefaultBoldFont);
				render.Write("Tętnice szyjne zewnętrzne: ");
				render.Font(Render.DefaultFont);
				iVal = GetInt(II_ZEWN_KEY);
				if (iVal == 1)
					render.Write("prawidłowo drożne.");
				if (iVal == 2)
				{
					render.Font(Render.DefaultUnderlineFont);
					render.Write("prawidłowo drożne z widocznymi niewielkimi zmianami miażdżycowymi " +
						"po stronie " + GetString(II_ZEWN_STRONA_KEY) +
						", które nie powodują wyraźniejszego zwężenia światła naczyń.");
					render.Font(Render.DefaultFont);
				}
				render.NewLine();

				render.Font(Render.DefaultBoldFont);
				render.Write("Tętnice szyjne wewnętrzne: ");
				render.Font(Render.DefaultFont);
				iVal = GetInt(II_WEWN_KEY);
				if (iVal == 1)
					render.Write("prawidłowo drożne.");
				if (iVal == 2)
				{
					render.Font(Render.DefaultUnderlineFont);
					render.Write("prawidłowo drożne z widocznymi niewielkimi zmianami miażdżycowymi " +
						"po stronie " + GetString(II_WEWN_STRONA_KEY) +
						", które nie powodują wyraźniejszego zwężenia światła naczyń.");
					render.Font(Render.DefaultFont);
				}
				render.NewLine();

				// Bends paragraph. II_ZAGIECIA_KEY 1 prints "none found", and 2 prints the side
				// and then the kinds selected in the mask.
				if (GetBool(II_ZAGIECIA_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Zagięcia: ");
					render.Font(Render.DefaultFont);
					iVal = GetInt(II_ZAGIECIA_KEY);
					if (iVal == 1)
						render.Write("w obrębie naczyń nie stwierdzono wyraźniejszych zagięć");
					if (iVal == 2)
					{
						render.Font(Render.DefaultUnderlineFont);
						render.Write("stwierdzono_zagięcia ");
						render.Font(Render.DefaultFont);
						// The side is a radio index into the II_ZAGIECIA table. The same table
						// serves section III bends.
						int iZag = GetInt(II_ZAGIECIA_STRONA_KEY);
						render.Write(Strings.GetString(iZag, Strings.Tetnice.II_ZAGIECIA));
						// Kind mask bits: 1 CCA/ICA, 2 above the bulb, 4 upper ICA details, 8 no
						// haemodynamic change, 16 turbulence, 32 acceleration. Example: iZag = 40
						// (8 + 32) writes ", bez wyraźniejszych zaburzeń hemodynamicznych, z
						// przyspieszeniem prędkości przepływu do 2.5 m/s" when the stored
						// acceleration is 2.5.
						iZag = GetInt(II_ZAGIECIA_RODZAJ_KEY);
						if ((iZag | 1) == iZag)
							render.Write(", w obrębie CCA/ICA");
						if ((iZag | 2) == iZag)
							render.Write(", powyżej opuszki");
						if ((iZag | 4) == iZag)
						{
							// Bit 4 pulls in a second mask, II_ZAGIECIA_ICA_KEY, expanded through
							// GetCombination.
							render.Write(", w górnym ocinku ICA widoczne są: ");
							render.Write(Strings.GetCombination(GetInt(II_ZAGIECIA_ICA_KEY), Strings.Tetnice.II_ZAGIECIA_ICA));
						}
						if ((iZag | 8) == iZag)
							render.Write(", bez wyraźniejszych zaburzeń hemodynamicznych");
						if ((iZag | 16) == iZag)
							render.Write(", z turbulencją");
						if ((iZag | 32) == iZag)
							render.Write(", z przyspieszeniem prędkości przepływu do " +
								GetDouble(II_ZAGIECIA_PRZYSP_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s");
					}
					render.NewLine();
				}

				// Functional stenosis percentage, printed only when its switch is on.
				if (GetBool(II_ZWEZENIE_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Czynnościowe zwężenie ok. ");
					render.Font(Render.DefaultFont);
					render.Write(GetDouble(II_ZWEZENIE_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0%");
					render.NewLine();
				}

				// Doppler paragraph: a heading, then three indented lines for CCA, ECA and ICA in
				// that order.
				if (GetBool(II_DOPPLER_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("W badaniu Dopplerowskim przepływy w: ");
					render.Font(Render.DefaultFont);
					// The heading is closed with a line break so the artery lines start on fresh
					// lines.
					render.NewLine();
					render.Write("   ");
					// The three spaces are written before SetMargin, and ResetMargin follows the
					// last artery line; both calls must stay paired around the three lines.
					render.SetMargin();
					// Bits 1, 2 and 4 belong to CCA, ECA and ICA. For iVal = 5, CCA and ICA get
					// "bez istotnych odchyleń od normy" and ECA does not.
					iVal = GetInt(II_DOPPLER_KEY);
					render.Write("CCA");
					if ((iVal | 1) == iVal)
						render.Write(", bez istotnych odchyleń od normy");
					// Each artery's free text is appended after the optional normal clause,
					// independently of the mask bit.
					if (! EmptyVal(II_CCA_KEY))
						render.Write(", " + GetString(II_CCA_KEY));
					render.NewLine();

					render.Write("ECA");
					if ((iVal | 2) == iVal)
						render.Write(", bez istotnych odchyleń od normy");
					if (! EmptyVal(II_ECA_KEY))
						render.Write(", " + GetString(II_ECA_KEY));
					render.NewLine();

					render.Write("ICA");
					if ((iVal | 4) == iVal)
						render.Write(", bez istotnych odchyleń od normy");
					if (! EmptyVal(II_ICA_KEY))
						render.Write(", " + GetString(II_ICA_KEY));
					render.NewLine();

					render.ResetMargin();
				}
				// Vertebral mask; any non-zero value prints the line, with the mask expanded
				// through the II_TET_KREG table.
				iVal = GetInt(II_TETNICE_KEY);
				if (iVal != 0)
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice kręgowe: ");
					render.Font(Render.DefaultFont);
					render.Write("z przepływami dogłowowymi ");
					render.Write(Strings.GetCombination(iVal, Strings.Tetnice.II_TET_KREG));
					render.NewLine();
				}

				// Plaque paragraph: an underlined size sentence, then echo structure, surface and
				// an optional comment.
				if (GetBool(II_BLASZKI_OB_KEY))
				{
					render.Font(Render.DefaultUnderlineFont);
					render.Write("W obrębie " + GetString(II_OBRAB_KEY) + " widoczne są " +
						"niewielkie blaszki miażdżycowe o grubości do " +
						GetDouble(II_GRUBOSC_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm, długości ok. " +
						GetDouble(II_DLUGOSC_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm.");
					render.Font(Render.DefaultFont);
					render.NewLine();

					render.Write("Echostruktura blaszek miażdżycowych: ");
					// Echo structure is a radio index. Calcifications are a separate bool appended
					// after it.
					iVal = GetInt(II_ECHO_BLASZ_KEY);
					render.Write(Strings.GetString(iVal, Strings.Tetnice.II_ECHO_BLASZ));
					if (GetBool(II_ZWAP_KEY))
						render.Write(", ze zwapnieniami");
					render.NewLine();

					render.Write("Powierzchnia blaszek: ");
					// Surface and defects are separate radio groups written on one line. The
					// defect clause starts with ", " so it follows the surface word.
					iVal = GetInt(II_POWIERZCHNIA_KEY);
					if (iVal == 1)
						render.Write("gładka");
					if (iVal == 2)
						render.Write("nierówna");
					iVal = GetInt(II_UBYTKI_KEY);
					if (iVal == 1)
						render.Write(", nez wyraźniejszych ubytków");
					if (iVal == 2)
						render.Write(", z ubytkami szerokości " +
							GetDouble(II_UBYTKI_SZER_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
					render.NewLine();

					// Plaque comment, printed only when EmptyVal reports it non-empty.
					if (! EmptyVal(II_BLASZKI_KOMENT_KEY))
					{
						render.Write(GetString(II_BLASZKI_KOMENT_KEY));
						render.NewLine();
					}
				}

				if (GetBool(II_PREDKOSC_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Prędkość przepływu: ");
					render.Font(Render.DefaultFont);
					// Right side (P keys) is printed before left side (L keys), each with CCA
					// before ICA.
					render.Write("strona prawa CCA " +
						GetDouble(II_CCAP_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s, ");
					render.Write("ICA " +
						GetDouble(II_ICAP_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s, ");
					render.Write("strona lewa CCA " +
						GetDouble(II_CCAL_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s, ");
					render.Write("ICA " +
						GetDouble(II_ICAL_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s");
					render.NewLine();

					// Optional velocity comment, on its own line after the values.
					if (! EmptyVal(II_PREDKOSC_KOMENT_KEY))
					{
						render.Write(GetString(II_PREDKOSC_KOMENT_KEY));
						render.NewLine();
					}

				}

				// Intima-media thickness for section II, built from the Page4 CCA and ICA doubles.
				if (GetBool(II_KOMPLEKS_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Grubość kompleksu intima-media: ");
					render.Font(Render.DefaultFont);
					render.Write("w górnym odcinku CCA " +
						GetDouble(II_KOMP_CCA_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm, ");
					render.Write("w opuszce ICA " +
						GetDouble(II_KOMP_ICA_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm.");
					render.NewLine();
				}

				// Same echogenicity output as section I, reading the section II radio value.
				if (GetBool(II_ECHO_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Echogeniczność kompleksu intima-media: ");
					render.Font(Render.DefaultFont);
					render.Write(Strings.GetString(GetInt(II_ECHO_KEY), Strings.Tetnice.I_ECHO));
					render.NewLine();
				}
				// Free comment closing section II.
				if (! EmptyVal(II_KOMENT2))
				{
					render.Write(GetString(II_KOMENT2));
					render.NewLine();
				}
			}
			// Strony 5-7
			if (GetBool(III_ENABLED_KEY))
			{
				// Section III starts here. Its first line is printed only when the text of clearly
				// visible changes is non-empty.
				if (! EmptyVal(III_WYRAZNE_ZMIANY_KEY))
				{
					render.Font(Render.DefaultUnderlineFont);
					render.Write("Tętnice szyjne z wyraźnymi zmianami miażdżycowymi: ");
					render.Font(Render.DefaultFont);
					render.Write(GetString(III_WYRAZNE_ZMIANY_KEY));
					render.NewLine();
				}

				// Vertebral mask with bits 1, 2, 4 and 8, joined with ", ". For iVal = 12 the line
				// reads "po stronie prawej …, po stronie lewej …" using the two side texts.
				iVal = GetInt(III_KREGOWE_KEY);
				if (iVal != 0)
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice kręgowe: ");
					render.Font(Render.DefaultFont);
					string str = "";
					if ((iVal | 1)  == iVal)
						str = "z prawidłowymi przepływami dogłowowymi";
					if ((iVal | 2)  == iVal)
					{
						if (str !="")
							str += ", ";
						str += "obraz w granicach normy";
					}
					if ((iVal | 4)  == iVal)
					{
						if (str !="")
							str += ", ";
						str += "po stronie prawej " + GetString(III_PRAWA_STR_KEY);
					}
					if ((iVal | 8)  == iVal)
					{
						if (str !="")
							str += ", ";
						str += "po stronie lewej " + GetString(III_LEWA_STR_KEY);
					}
					render.Write(str);
					render.NewLine();
				}

				// CCA line: the plaque radio, then the flow radio, then an optional acceleration
				// clause, all on one line.
				if (GetBool(III_CCA_ENABLED_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("CCA ");
					render.Font(Render.DefaultFont);
					iVal = GetInt(III_CCA_KEY);
					if (iVal == 1)
						render.Write("bez wyraźniejszych zwężających światło blaszek");
					if (iVal == 2)
					{
						render.Font(Render.DefaultUnderlineFont);
						render.Write("z_blaszkami_miażdżycowymi");
						render.Font(Render.DefaultFont);
						render.Write(" grubości do " + GetDouble(III_CCA_GRUBOSC_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
						// Plaque location mask; 0 omits the clause, and any other value is
						// expanded through the III_WIDOCZNY table.
						int iBl = GetInt(III_CCA_BLASZKI_KEY);
						if (iBl != 0)
						{
							render.Write(", widocznymi w części ");
							render.Write(Strings.GetCombination(iBl, Strings.Tetnice.III_WIDOCZNY));
						}
					}
					// The flow radio is read for both plaque options, so its clause follows either
					// wording.
					iVal = GetInt(III_CCA_PRZEPLYW_KEY);
					if (iVal == 1)
						render.Write(", bez zaburzeń przepływu");
					if (iVal == 2)
						render.Write(", z turbulencją przepływu");
					// The acceleration and stenosis percentage are printed together under one
					// switch.
					if (GetBool(III_CCA_PRZYSP_OB_KEY))
						render.Write(", z przyspieszeniem przepływu " +  GetDouble(III_CCA_PRZYSP_KEY).ToString(CultureInfo.InvariantCulture) +
							"\u00A0m/s; zwężenie ok. " + GetDouble(III_CCA_ZWEZ_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0%");
					render.NewLine();
				}

				// ICA block. Under option 2 it spans several lines, and the final NewLine after
				// the if both ends option 1's line and the PSV line.
				if (GetBool(III_ICA_ENABLED_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("ICA ");
					render.Font(Render.DefaultFont);
					iVal = GetInt(III_ICA_KEY);
					if (iVal == 1)
						render.Write("bez wyraźniejszych zwężających światło blaszek");
					if (iVal == 2)
					{
						render.Font(Render.DefaultUnderlineFont);
						render.Write("z_blaszkami_miażdżycowymi");
						render.Font(Render.DefaultFont);
						// iVal is overwritten from here on with successive values (location, echo,
						// surface and so on), so the original radio value is no longer available
						// further down this branch.
						iVal = GetInt(III_ICA_WIDOCZNY_KEY);
						if (iVal != 0)
						{
							render.Write(", widocznymi w obrębie: ");
							render.Write(Strings.GetCombination(iVal, Strings.Tetnice.III_WOBREBIE));
						}
						// Plaque length and thickness are always printed in option 2, even when
						// 0.0.
						render.Write(", długość blaszki ");
						render.Write(GetDouble(III_ICA_DLUGOSC_KEY).ToString(CultureInfo.InvariantCulture));
						render.Write("\u00A0mm, grubość " + GetDouble(III_ICA_GRUBOSC_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
						// Echo is a mask here, unlike the radio index used in section II; 0 omits
						// the clause.
						iVal = GetInt(III_ICA_ECHO_KEY);
						if (iVal != 0)
						{
							render.Write(", echogeniczność blaszki: ");
							render.Write(Strings.GetCombination(iVal, Strings.Tetnice.III_ECHO_BLASZ));
						}
						render.Write(", powierzchnia blaszki: ");
						// Surface 3 replaces "gładka" or "nierówna" with the defect-width clause.
						iVal = GetInt(III_ICA_POWIERZCH_KEY);
						if (iVal == 1)
							render.Write("gładka");
						if (iVal == 2)
							render.Write("nierówna");
						if (iVal == 3)
							render.Write("z ubytkami szerokości " + GetDouble(III_ICA_UBYTKI_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
						render.NewLine();

						render.Write("Blaszka położona: ");
						// Position radio: 1 is eccentric, 2 is concentric. The two bools that
						// follow add independent clauses.
						iVal = GetInt(III_ICA_POLOZENIE_KEY);
						if (iVal == 1)
							render.Write("ekscentrycznie");
						if (iVal == 2)
							render.Write("koncentrycznie");
						if (GetBool(III_ICA_ZWEZAJACA_C_KEY))
							render.Write(", zwężająca światło naczynia");
						if (GetBool(III_ICA_ZWEZENIE_C_KEY))
						{
							render.Write(", ze zwężeniem długości ok. ");
							render.Write(GetDouble(III_ICA_ZWEZENIE_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0mm");
						}
						render.NewLine();

						// Doppler velocity and stenosis percentage are printed as stored; nothing
						// here derives one from the other.
						render.Write("W badaniu Dopplerowskim prędkość przepływu " +
							"w okolicy największego zwężenia światła naczynia: ");
						render.Write(GetDouble(III_DOPPLER_KEY).ToString(CultureInfo.InvariantCulture));
						render.Write("\u00A0m/s - zwężenie " + GetDouble(III_DOPPLER_ZWEZ_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0%");
						render.NewLine();

						render.Write("Powyżej zwężenia w górnym odcinku ICA ");
						// Option 1 prints the reduction velocity, and option 2 prints the
						// decreased velocity with its fixed "> 75%" wording.
						iVal = GetInt(III_ICA_POWYZEJ_KEY);
						if (iVal == 1)
							render.Write("nie stwierdzono wyraźniejszej redukcji prędkości przepływu, " +
								GetDouble(III_ICA_REDUKCJA_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s");
						if (iVal == 2)
							render.Write("widoczne jest zmniejszenie prędkości przepływu do " +
								GetDouble(III_ZMNIEJSZENIE_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s świadczące od zwężeniu > 75%");
						render.NewLine();

						// The PSV ratio is a stored double printed as is; it is not computed from
						// the velocity keys.
						render.Write("Iloraz PSV (ICA/CCA) = " + GetDouble(III_PSV_KEY).ToString(CultureInfo.InvariantCulture));
					}
					render.NewLine();
				}

				// Morphological assessment: the two formula lines show the entered diameters and
				// the entered result strings side by side.
				if (GetBool(III_MORFO_ENABLED_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Ocena morfologiczna zwężenia: ");
					render.Font(Render.DefaultFont);
					render.NewLine();

					// The result after "=" comes from III_WZGLED_KEY, so it can disagree with 100
					// × Sred1 / Sred2 if entered inconsistently.
					render.Write("Zwężenie względne = 100 x " + GetDouble(III_SRED1_KEY).ToString(CultureInfo.InvariantCulture) +
						" (średnica drożnego światła ICA w miejscu zwężenia) / " +
						GetDouble(III_SRED2_KEY).ToString(CultureInfo.InvariantCulture) +
						" (średnica ICA powyżej zwężenia) = " + GetString(III_WZGLED_KEY) + "\u00A0%");
					render.NewLine();

					// Same layout for the absolute stenosis, using Sred3, Sred4 and
					// III_BEZWZGL_KEY.
					render.Write("Zwężenie bezwzględne = 100 x " + GetDouble(III_SRED3_KEY).ToString(CultureInfo.InvariantCulture) +
						" (średnica drożnego światła ICA w miejscu zwężenia) / " +
						GetDouble(III_SRED4_KEY).ToString(CultureInfo.InvariantCulture) +
						" (całkowita średnica ICA na tym poziomie) = " + GetString(III_BEZWZGL_KEY) + "\u00A0%");
					render.NewLine();
				}

				// ECA line: the plaque radio, an optional segment mask, the flow radio and an
				// optional stenosis clause.
				if (GetBool(III_ECA_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("ECA ");
					render.Font(Render.DefaultFont);
					iVal = GetInt(III_ECA_KEY);
					if (iVal == 1)
						render.Write("bez wyraźniejszych zwężających światło blaszek");
					if (iVal == 2)
					{
						render.Font(Render.DefaultUnderlineFont);
						render.Write("z_blaszkami_miażdżycowymi");
						render.Font(Render.DefaultFont);
						// The segment mask reuses iVal. The flow radio below reloads iVal, so the
						// overwrite does not affect it.
						iVal = GetInt(III_ECA_ODC_KEY);
						if (iVal != 0)
						{
							render.Write(" w odcinku ");
							render.Write(Strings.GetCombination(iVal, Strings.Tetnice.III_ODCINEK));
						}
					}
					// III_ECA_BLASZKI_KEY acts as the flow radio: 1 is normal flow and 2 is
					// acceleration with III_ECA_PRZYSP_KEY.
					iVal = GetInt(III_ECA_BLASZKI_KEY);
					if (iVal == 1)
						render.Write(", z prawidłowym przepływem");
					if (iVal == 2)
						render.Write(", z przyspieszeniem przepływu " +
							GetDouble(III_ECA_PRZYSP_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s");
					if (GetBool(III_ECA_ZWEZENIE_OB_KEY))
						render.Write(", zwężenie " + GetDouble(III_ECA_ZWEZENIE_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0%");
					render.NewLine();
				}

				// Section III bends follow the section II pattern but with a different bit layout,
				// so the two masks are not interchangeable.
				if (GetBool(III_ZAGIECIA_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Zagięcia: ");
					render.Font(Render.DefaultFont);
					iVal = GetInt(III_ZAGIECIA_KEY);
					if (iVal == 1)
						render.Write("w obrębie naczyń nie stwierdzono wyraźniejszych zagięć");
					if (iVal == 2)
					{
						render.Font(Render.DefaultUnderlineFont);
						render.Write("stwierdzono_zagięcia ");
						render.Font(Render.DefaultFont);
						// The side index uses the same II_ZAGIECIA table as section II.
						int iZag = GetInt(III_ZAG_STRONA_KEY);
						render.Write(Strings.GetString(iZag, Strings.Tetnice.II_ZAGIECIA));
						// Kind bits here: 1 CCA, 2 ICA, 4 above the bulb, 8 upper ICA details, 16
						// no haemodynamic change, 32 turbulence, 64 acceleration with stenosis.
						// Example: iZag = 65 (1 + 64) writes ", w obrębie CCA" and the
						// acceleration clause.
						iZag = GetInt(III_ZAG_RODZAJ_KEY);
						if ((iZag | 1) == iZag)
							render.Write(", w obrębie CCA");
						if ((iZag | 2) == iZag)
							render.Write(", w obrębie ICA");
						// The segment mask is printed between bits 2 and 4 whenever it is
						// non-zero, regardless of the kind bits.
						int iOd = GetInt(III_ODCINEK_KEY);
						if (iOd != 0)
							render.Write(", w odcinku " + Strings.GetCombination(iOd, Strings.Tetnice.III_ODCINEK1));
						if ((iZag | 4) == iZag)
							render.Write(", powyżej opuszki");
						if ((iZag | 8) == iZag)
						{
							render.Write(", w górnym ocinku ICA widoczne są: ");
							render.Write(Strings.GetCombination(GetInt(III_GORNY_KEY), Strings.Tetnice.II_ZAGIECIA_ICA));
						}
						if ((iZag | 16) == iZag)
							render.Write(", bez wyraźniejszych zaburzeń hemodynamicznych");
						if ((iZag | 32) == iZag)
							render.Write(", z turbulencją");
						// Bit 64 prints both the acceleration and the functional stenosis values
						// from III_PRZYSP_KEY and III_ZWEZ_KEY.
						if ((iZag | 64) == iZag)
							render.Write(", z przyspieszeniem prędkości przepływu do " +
								GetDouble(III_PRZYSP_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0m/s - " +
								"czynnościowe zwężenie ok, " + GetDouble(III_ZWEZ_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0%");
					}
					render.NewLine();
				}

				// Vertebral paragraph for section III: the radio wording, an optional comment,
				// optional diameters and velocities, then the normal or abnormal image block.
				if (GetBool(III_KREGOWE_OB_KEY))
				{
					render.Font(Render.DefaultBoldFont);
					render.Write("Tętnice kręgowe: ");
					render.Font(Render.DefaultFont);
					// Radio 1 prints the normal-diameter wording, optionally extended by the
					// antegrade-flow bool.
					iVal = GetInt(III_KREGOWE_TET_KEY);
					if (iVal == 1)
					{
						render.Write("prawidłowej średnicy");
						if (GetBool(III_DOGLOWOWE_KEY))
							render.Write(", z prawidłowymi przepływami dogłowowymi");
					}
					// Options 2 and 3 are written in the underline font, which is reset right
					// after.
					render.Font(Render.DefaultUnderlineFont);
					if (iVal == 2)
						render.Write("z przepływami dogłowowymi z kompensacyjnym wzrostem przepływu po stronie " + GetString(III_DOGLOWOWE_STR_KEY));
					if (iVal == 3)
						render.Write("tętnice kręgowe z wyraźną asymetrią przepływu");
					render.Font(Render.DefaultFont);
					render.NewLine();

					// Comment bound to III_KOMENTARZ_KEY, printed inside the vertebral paragraph
					// only.
					if (! EmptyVal(III_KOMENTARZ_KEY))
					{
						render.Write(GetString(III_KOMENTARZ_KEY));
						render.NewLine();
					}

					// Right (P) and left (L) diameters and maximum velocities, all on one line.
					if (GetBool(III_SREDNICA_OB_KEY))
					{
						render.Write("Średnica światła P - ");
						render.Write(GetDouble(III_SRED_P_KEY).ToString(CultureInfo.InvariantCulture));
						render.Write("\u00A0mm, L - ");
						render.Write(GetDouble(III_SRED_L_KEY).ToString(CultureInfo.InvariantCulture));
						render.Write("\u00A0mm, z prawidłowymi prędkościami przepływu V max: P - ");
						render.Write(GetDouble(III_SRED_MAX_P_KEY).ToString(CultureInfo.InvariantCulture));
						render.Write("\u00A0m/s, L - ");
						render.Write(GetDouble(III_SRED_MAX_L_KEY).ToString(CultureInfo.InvariantCulture));
						render.Write("\u00A0m/s");
						render.NewLine();
					}

					// Image radio: 1 prints the normal sentence, and 2 prints an indented list
					// driven by III_OBRAZ_NIEP_KEY.
					iVal = GetInt(III_OBRAZ_KEY);
					if (iVal == 1)
					{
						render.Write("Obraz w granicach normy.");
						render.NewLine();
					}
					if (iVal == 2)
					{
						render.Font(Render.DefaultUnderlineFont);
						render.Write("Nieprawidłowości: ");
						render.Font(Render.DefaultFont);
						render.NewLine();
						// Indentation works as in the Doppler block: spaces, then SetMargin, with
						// ResetMargin after the list.
						render.Write("   ");
						render.SetMargin();
						// Each set bit adds its own line, in bit order 1, 2, 4, 8, 16, 32, 64. For
						// iVal = 6, the stenosis line and the no-flow line are printed.
						iVal = GetInt(III_OBRAZ_NIEP_KEY);
						if ((iVal | 1) == iVal)
						{
							render.Write("Kompensacyjny wzrost przepływu po stronie " + GetString(III_KOMPENS_STR_KEY) + ".");
							render.NewLine();
						}
						if ((iVal | 2) == iVal)
						{
							render.Write("Obraz wskazuje na zwężenie " + GetString(III_ZWEZENIE_STR_KEY) + " tętnicy kręgowej ");
							// Segment radio for the stenosis: 1 is lower and 2 is upper. Any other
							// value leaves only the closing ".".
							int iZ = GetInt(III_ZWEZENIE_KREG_KEY);
							if (iZ == 1)
								render.Write("w dolnym dcinku");
							if (iZ == 2)
								render.Write("w górnym odcinku");
							render.Write(".");
							render.NewLine();
						}
						if ((iVal | 4) == iVal)
						{
							render.Write("Brak przepływu w tętnicy kręgowej po stronie " + GetString(III_BRAKPRZEP_STR_KEY) + ".");
							render.NewLine();
						}
						if ((iVal | 8) == iVal)
						{
							render.Write("Odwracanie kierunku przepływu w fazie szczytow-skurczowej po stronie " +
								GetString(III_ODWROCENIE_STR_KEY) + " - rozpoczynający się zespół podkradania.");
							render.NewLine();
						}
						// Bit 16 also prints the stored flow value in ml/min.
						if ((iVal | 16) == iVal)
						{
							render.Write("Odwrócenie kierunku przepływu w " +
								GetString(III_PODKRADANIE_STR_KEY) + " tętnicy kręgowej - zespół podkradania z przepływem ok. " +
								GetDouble(III_PODKRADANIE_KEY).ToString(CultureInfo.InvariantCulture) + "\u00A0ml/min.");
							render.NewLine();
						}
						if ((iVal | 32) == iVal)
						{
							render.Write("Tętnica podobojczykowa po stronie " + GetString(III_TETNICE_STR_KEY) +
								" z zaburzeniami spektrum przepływu wskazującymi na zwężenie > 50%, krytyczne zwężenie lub niedrożność naczynia.");
							render.NewLine();
						}
						// Bit 64 uses III_NIEDROZNOSC_STR_KEY, whose default is worded to follow
						// "Tętnica ".
						if ((iVal | 64) == iVal)
						{
							render.Write("Tętnica " + GetString(III_NIEDROZNOSC_STR_KEY) + " z masami tkankowymi i brakiem przepływu - niedrożność naczynia.");
							render.NewLine();
						}

						// Clears the margin set before the abnormality list.
						render.ResetMargin();
					}
				}
				// Second section III comment, printed whenever section III is on, independent of
				// the vertebral switch.
				if (! EmptyVal(III_KOMENT2))
				{
					render.Write(GetString(III_KOMENT2));
					render.NewLine();
				}
			}

			// Strona 8
			if (! EmptyVal(ZALECENIE_KEY))
			{
				// Recommendations follow all sections and are printed only when EmptyVal reports
				// them non-empty.
				render.Font(Render.DefaultBoldFont);
				render.Write("Zalecenia: ");
				render.Font(Render.DefaultFont);
				render.Write(GetString(ZALECENIE_KEY));
				render.NewLine();
			}
			// An empty line separates the body from the signature, which is written on every call.
			render.NewLine();
			render.Write("Badanie wykonał: ");
			// The margin is set only around the signature text and reset right after.
			render.SetMargin();
			render.Write(GetString(BADANIE_KEY));
			render.ResetMargin();

			// Returns the render obtained from the base call, now holding the whole report body.
			return render;
		}
	}
}
