/*
 * Small string helpers: replace every occurrence of a substring, pick the nth field of a regex
 * split, decode %XX escapes, and take the rightmost characters.
 */
using System;

namespace nsETrans
{
	public class clsSTR
	{
		public string ReplaceSubstring(string s, string oldVal, string newVal)
		{
			if (newVal == oldVal) return s;
			string wkStr, s1, s2;
			int p;
			int ctrLoop = 0;
			
			//create a temporary working variable and fill with the source string
			wkStr = s;
		
			//locate the first occurrence of the substring;
			//it will return -1 if not found
			p = wkStr.IndexOf(oldVal);
			// Example: ReplaceSubstring("aa", "a", "ab") first gives "aba" and searches again from
			// index 2, then gives "abab". Text inside an inserted newVal is never rescanned.
			while(p > -1)
			{
				//if the substring is not at the beginning of the source string,
				//put the front of the source string into a temporary variable
				if(p > 0)
					s1 = wkStr.Substring(0, p);
				else
					s1 = "";
				
				//if the substring is not at the end of the source string,
				//put the back of the source string into a temporary variable
				if(p < wkStr.Length)
					s2 = wkStr.Substring(p + oldVal.Length);
				else
					s2 = "";
				
				//reassemble the three pieces into the source string
				//with the replacement substring between them
				wkStr = s1 + newVal + s2;
				
				//locate the next occurrence of the substring, after the replacement
				p = wkStr.IndexOf(oldVal, s1.Length + newVal.Length);

				//avoid infinite loops; the source holds no more occurrences than characters
				ctrLoop = ctrLoop + 1;
				if (ctrLoop > s.Length) p = -1;
			}
			return wkStr;
		}
		
		public string Word(string s, string sep, int no) 
		{
			if (s == null) return "";

			// sep  - can be a regular expression
			System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(sep);

			//returns an array of strings containing the text from s that is 
			//between any occurences of the delimiter 
			string[] arrStr = r.Split(s);
			// no is zero-based. An index past the last field gives an empty string, as does a null
			// s. For example, Word("a;b;c", ";", 1) returns "b".
			if (no < arrStr.Length) return arrStr[no];

			return "";
		}
		
		public string unescape(string inputStr)
		{
			string retStr = "";
			
			for(int i = 0; i < inputStr.Length; i++)
			{
				// Only a % followed by two hex digits is decoded, so "a%41b" becomes "aAb", while
				// "50%" is copied unchanged. Each escape becomes one char with that code, so
				// multi-byte sequences are not combined.
				if(inputStr.Substring(i,1) == "%" && i + 2 < inputStr.Length && Uri.IsHexDigit(inputStr[i+1]) && Uri.IsHexDigit(inputStr[i+2]))
				{
					retStr = retStr + Convert.ToChar(Convert.ToInt32(inputStr.Substring(i+1,2), 16)).ToString();
					i = i + 2;
				}
				else
					retStr = retStr + inputStr.Substring(i,1);
			}
			
			return retStr;
		}
		
		public string right(string s, int l)
		{
			//  This method works like VisualBasic's Right$ method.
			
			string s1="";
			// The result is built from the end backwards. right("12345", 2) gives "45", an l
			// longer than the string gives the whole string, and an l of zero or less gives an
			// empty string.
			char[] ch = s.ToCharArray();
		
			for (int i=1; i <= l; i++) 
			{
				if (i <= s.Length) 
				{
					s1 = ch[s.Length-i] + s1;
				}
			}
			return s1;
		}
		
		public clsSTR()
		{
		}
	}
}
