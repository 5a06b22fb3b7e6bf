/*
 * String tests that treat null or empty input as blank.
 */
using System;

namespace DataContracts
{
	public static class StringWhitespaceExt
	{
		public static Boolean IsNullOrWhiteSpace(this String str)
		{
			if (string.IsNullOrEmpty(str)) return true;			
			return str.Trim().Length == 0;
		}

		public static Boolean IsNullOrZero(this String str)
		{
			if (string.IsNullOrEmpty(str)) return true;
			// True for any run of '0' characters such as "000", while "0 0" is false.
			return string.IsNullOrEmpty(str.Replace("0", ""));
		}

		public static Boolean IsNullEmptyWhiteSpaceOrZero(this String str)
		{
			if (string.IsNullOrEmpty(str)) return true;
			// Only spaces and '0' are removed, so "0 0" is true, but a string holding a tab is
			// false.
			return string.IsNullOrEmpty(str.Replace(" ", "").Replace("0", ""));
		}
	}
}
