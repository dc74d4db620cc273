/*
 * Compares list items by their numeric value, for b4p.numbersCompare. Items are read as numbers
 * with b4p.cul; an empty item counts as 0, the same as an unset variable.
 */
using System;
using System.Collections;

namespace Dbasic
{
    public class CCompareNumbers : IComparer
    {
        public int Compare(object x, object y)
        {
            return ToNumber(x).CompareTo(ToNumber(y));
        }

        private static double ToNumber(object o)
        {
            string s = Convert.ToString(o, b4p.cul);
            return s == "" ? 0d : double.Parse(s, b4p.cul);
        }
    }
}
