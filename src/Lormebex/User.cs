using System;

namespace Lormebex
{
	// Stands in for the program's log-in, which is not rebuilt here:
	// the current user is the account that runs the program, signed with its name.
	public class User
	{
		public static User Current = new User();

		public string Podpis = Environment.UserName;
	}
}
