/*
 * Maps integer codes from the forms to Polish report words. GetString takes a 1-based single
 * choice, as DataMap stores for radio buttons, and GetCombination takes a bit mask, as it stores
 * for check boxes. The Tetnice arrays hold the word lists.
 */
namespace Lormebex
{
	// The words of the reports, and how a value picks them.
	public class Strings
	{
		// values[index - 1]; "" when index is outside 1..Length.
		public static string GetString(int index, string[] values)
		{
			// A code of 0, which DataMap gives when no radio button is checked, falls in this case
			// as well.
			if (index < 1 || index > values.Length)
				return "";
			return values[index - 1];
		}

		// The values whose bit 2^i is set, joined with ", ".
		public static string GetCombination(int bits, string[] values)
		{
			string result = "";
			// Bits at or above values.Length are ignored, and a mask of 0 gives an empty string.
			for (int i = 0; i < values.Length; i++)
			{
				// With I_ECHO, bits 5 sets bits 0 and 2 and gives "prawidłowa, obniżona".
				if ((bits & (1 << i)) == 0)
					continue;
				if (result != "")
					result += ", ";
				result += values[i];
			}
			return result;
		}

		public class Tetnice
		{
			public static readonly string[] I_TET = { "zmian miażdżycowych", "zwężeń" };
			public static readonly string[] I_PRZEP = { "prawidłowe", "symetryczne" };
			public static readonly string[] I_ECHO = { "prawidłowa", "podwyższona", "obniżona" };
			public static readonly string[] II_ZAGIECIA = { "po stronie prawej", "po stronie lewej", "obustronnie" };
			public static readonly string[] II_ZAGIECIA_ICA = { "zagięcia", "pętle", "skręty" };
			public static readonly string[] II_TET_KREG = { "prawidłowymi", "symetrycznymi" };
			public static readonly string[] II_ECHO_BLASZ = { "hiperechogeniczna", "hipoechogeniczna", "mieszana" };
			public static readonly string[] III_WIDOCZNY = { "dolnej", "środkowej", "górnej" };
			public static readonly string[] III_WOBREBIE = { "opuszki", "ujścia ICA", "początkowego odcinka ICA" };
			public static readonly string[] III_ECHO_BLASZ = { "hipoechogeniczna", "izoechogeniczna", "hiperechogeniczna", "niejednorodna" };
			public static readonly string[] III_ODCINEK = { "początkowym", "dalszym" };
			public static readonly string[] III_ODCINEK1 = { "dolnym", "środkowym", "górnym" };
		}
	}
}
