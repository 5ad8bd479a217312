/*
 * Static helpers for scanning GSQL text: finding the parenthesis that closes the first one opened,
 * stripping outer parentheses, and matching a word against a keyword list without regard to case.
 */
using System;
using System.Collections;

namespace SuperMap.IS.GSQLTypes
{
	
	/// <summary>  * <p>Title: 匹配机制</p>
	/// * <p>Description: 匹配机制</p>
	/// </summary>
	public class StringMatcher
	{
		public static int matchFirstBrand(System.String str)
		{
			if (str == null || str.Length == 0)
			{
				// Also -1 when the text has no ')'.
				return - 1;
			}
			ArrayList stack = new ArrayList();
			int pair = - 1;
			for (int i = 0; i < str.Length; i++)
			{
				if (str[i] == '(')
				{
					stack.Add("" + i);
				}
				if (str[i] == ')')
				{
					pair = i;
					// The loop stops when only the first '(' remains open: "A(B(c))d" pops at 5
					// and returns 6. A ')' seen with no '(' open makes Pop throw.
					if (stack.Count == 1)
					{
						break;
					}
					StackSupport.Pop(stack);
				}
			}
			return pair;
		}
		public static System.String trimBrand(System.String str)
		{
			if (str == null || str.Length < 2)
			{
				return str;
			}
			// Uses the first '(' and the last ')', so "f(a(b))" gives "a(b)"; if either is missing
			// the input is returned unchanged.
			int begin = str.IndexOf('(');
			int end = str.LastIndexOf(')');
			if (begin != - 1 && end != - 1)
			{
				return str.Substring(begin + 1, (end) - (begin + 1));
			}
			return str;
		}
		public static System.String matchKeyword(System.String keyword, System.String[] keywords)
		{
			for (int i = 0; i < keywords.Length; i++)
			{
				// Returns the list's own spelling, so "within" against FUNCTION_LEVEL1 yields
				// "WITHIN"; null means no match.
				if (keyword.ToUpper().Equals(keywords[i].ToUpper()))
				{
					return keywords[i];
				}
			}
			return null;
		}
	}
}
