using System;
using System.Collections.Generic;

namespace ns
{
    /// <summary>
    /// Wraps StringLogicalComparer as a nicely usable IComparer object.
    /// Allows sorting of file listings like Windows Explorer. Handy
    /// for general sorting as well.
    /// 
    /// Example:
    /// ArrayList list = new ArrayList( (some array) );
    /// 	list.Sort( new NumericComparer() );
    ///
    /// NumericComparer is thread safe; any number of simultaneous
    /// sorts is fine. This also goes for StringLogicalComparer.
    /// </summary>
    public class NumericComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NumericComparer()
        { }

        /// <summary>
        /// Compares two objects. If both objects are strings, StringLogicalComparer is used.
        /// </summary>
        /// <param name="x">First object to be compared</param>
        /// <param name="y">Second object to be compared</param>
        /// <returns>
        /// Less than zero - x is less than y
        /// Zero - x equals y
        /// Greater than zero - x is greater than y
        /// </returns>
        public int Compare(object x, object y)
        {
            if (x is string && y is string)
                return StringLogicalComparer.Compare((string)x, (string)y);
            else
                return -1;
        }
    }

    /// <summary>
    /// Provides functionaliaty to compare two strings in a logical way.
    /// Strings will often contain sequences of digits, such as when
    /// a file listing contains entries like
    ///		img1.png, img13.png, img12.png
    /// The "logical" ordering of these entries is 1 < 12 < 13. However,
    /// common sorting algorithms will sort them as 1 < 13 < 12. This class
    /// provides the basis necessary for more natural sorting of these entries.
    ///
    /// StringLogicalComparer is totally thread safe and can be
    /// used in several Sort calls simultaneously.
    /// </summary>
    public class StringLogicalComparer
    {
        #region Methods
        /// <summary>
        /// Compares two strings in a logical manner (Ex. "Text2" comes before "Text11").
        /// </summary>
        /// <param name="s1">First string</param>
        /// <param name="s2">Second string</param>
        /// <returns>0 if the strings are equal, -1 if the first string is less than the second, +1 if the first is greater</returns>
        public static int Compare(string s1, string s2)
        {
            //Handle the simple cases: one or both strings being null
            if (s1 == null && s2 == null)
                return 0;
            // Null sorts before every non-null string, and the empty string before every non-empty
            // one.
            if (s1 == null)
                return -1;
            if (s2 == null)
                return 1;

            //Handle the empty cases
            if (s1.Equals(String.Empty) && s2.Equals(String.Empty))
                return 0;
            if (s1.Equals(String.Empty))
                return -1;
            if (s2.Equals(String.Empty))
                return 1;

            //Make sure we're not dealing with special cases regarding the first character
            bool s1Letter = Char.IsLetterOrDigit(s1, 0);
            bool s2Letter = Char.IsLetterOrDigit(s2, 0);

            // A string whose first character is a letter or digit sorts after one starting with
            // anything else, e.g. "_b" before "a".
            if (s1Letter && !s2Letter)
                return 1;

            if (!s1Letter && s2Letter)
                return -1;

            //Both strings are letter or both are not, we can test them in a sane way
            int i1 = 0;
            int i2 = 0;
            int r = 0;

            bool s1Num;
            bool s2Num;
            bool s1Other;
            bool s2Other;

            int count = 0;
            // Both strings are non-empty here, so the first pass indexes valid characters.
            do
            {
                count++;

                //Determine their "number" status (a number is a sequence of digits with value > 0)
                s1Num = Char.IsDigit(s1, i1);
                s2Num = Char.IsDigit(s2, i2);

                //Both i1 and i2 are not at numbers
                if (!s1Num && !s2Num)
                {
                    s1Other = Char.IsLetter(s1, i1);
                    s2Other = Char.IsLetter(s2, i2);

                    //Both i1 and i2 are letters 
                    //Or
                    //Neither i1 nor i2 are letters
                    if ((s1Other && s2Other) || (!s1Other && !s2Other))
                    {
                        //Ignore case
                        if (s1Other && s2Other)
                        {
                            // Letters compare case-insensitively, so "a" and "A" tie and the scan
                            // goes on. Other symbols compare by UTF-16 code.
                            r = Char.ToLower(s1[i1]).CompareTo(Char.ToLower(s2[i2]));
                        }
                        else
                        {
                            r = s1[i1].CompareTo(s2[i2]);
                        }

                        if (r != 0)
                            return r;
                    }
                    //i1 is a letter, i2 is not
                    else if (s1Other && !s2Other)
                    {
                        // At the same position, a letter sorts after a symbol.
                        return 1;
                    }
                    //i2 is a letter, i1 is not
                    else if (!s1Other && s2Other)
                    {
                        return -1;
                    }
                }
                //Both i1 and i2 are at numbers
                else if (s1Num && s2Num)
                {
                    // CompareNum leaves i1 and i2 on the last digit of each run, so the increment
                    // below steps past the whole number.
                    r = CompareNum(s1, ref i1, s2, ref i2);

                    if (r != 0)
                        return r;
                }
                //i1 is at a number, i2 is not
                else if (s1Num)
                {
                    // A digit sorts before a letter or symbol, e.g. "1x" before "ax".
                    return -1;
                }
                //i2 is at a number, i1 is not
                else if (s2Num)
                {
                    return 1;
                }

                //Increment i1 and i2, because either the current characters are identical, or they are two 
                //non alphanumeric symbols.
                i1++;
                i2++;

                //If both i1 and i2 are out of range, then they are equal
                if (i1 >= s1.Length && i2 >= s2.Length)
                    return 0;
                //If i1 is out of range, it is "less"
                else if (i1 >= s1.Length)
                    return -1;
            }
            while (i2 < s2.Length);

            //If i2 is done, and i1 is not, then it is "greater"
            return 1;
        }

        /// <summary>
        /// Compares two numeric sequences in strings
        /// </summary>
        /// <param name="s1"></param>
        /// <param name="i1"></param>
        /// <param name="s2"></param>
        /// <param name="i2"></param>
        /// <returns></returns>
        private static int CompareNum(string s1, ref int i1, string s2, ref int i2)
        {
            //Collect start and end index of number sequence in s1
            int nz1Start = i1;
            int nz2Start = i2;
            int end1 = i1;
            int end2 = i2;

            ScanNumEnd(s1, i1, ref end1, ref nz1Start);
            ScanNumEnd(s2, i2, ref end2, ref nz2Start);

            //The end parameters are pointers to the end of the digits. To get the end
            //of the sequence, set the index to subtract 1
            int start1 = i1;
            // Set to the last digit, not one past it, because the caller increments afterwards.
            i1 = end1 - 1;
            int start2 = i2;
            i2 = end2 - 1;

            //Record the number of nonzero-led digits in each digit sequence
            int nDigits1 = end1 - nz1Start;
            int nDigits2 = end2 - nz2Start;

            //If the amount of nonzero digits in sequence 1 is less than that in sequence 2,
            //then num1 < num2, return -1.
            if (nDigits1 < nDigits2)
                return -1;

            //If the amount of nonzero digits in sequence 1 is greater than that of those in
            //sequence 2, then num1 > num2, return 1.
            if (nDigits1 > nDigits2)
                return 1;

            //Since the amounts of digits are equal, compare each character from left to right
            //until one is less than the other
            int n1 = nz1Start;
            int n2 = nz2Start;
            int r;

            // The runs now have equal significant length, so comparing digit characters left to
            // right matches numeric order.
            while (n1 <= i1)
            {
                r = s1[n1].CompareTo(s2[n2]);

                if (r != 0)
                    return r;
                else
                {
                    n1++;
                    n2++;
                }
            }

            //The digit sequences are identical
            //Compare the leading zeros. At this point we've found the "numeric" difference, but the non-Numeric
            //comparison also cares about the number of leading zeros in the digit sequences
            int nz1Length = end1 - start1;
            int nz2Length = end2 - start2;

            //Same number of leading zeros
            if (nz1Length == nz2Length)
                return 0;
            //More leading zeros in number 1
            else if (nz1Length > nz2Length)
                return -1;

            return 1;
        }

        /// <summary>
        /// Finds the end of a number sequence (and it's start, removing leading zeros)
        /// </summary>
        /// <param name="s">String in which the number sequence resides</param>
        /// <param name="start">Pointer to start of the number sequence</param>
        /// <param name="end">[out] The end of the number sequence (a pointer to the first character that isn't a digit)</param>
        /// <param name="nzStart">[out] The non-zero start of the number sequence, will be equal to end if the number sequence is all 0s</param>
        private static void ScanNumEnd(string s, int start, ref int end, ref int nzStart)
        {
            nzStart = start;
            end = start;
            bool countZeros = true;

            // For an all-zero run such as "000", nzStart reaches end, giving 0 significant digits,
            // so it ties numerically with "0".
            while (Char.IsDigit(s, end))
            {
                if (countZeros && s[end].Equals('0'))
                    nzStart++;
                else
                    countZeros = false;

                end++;

                // Stops at the end of the string before Char.IsDigit is asked for an index past
                // it, which would throw.
                if (end >= s.Length)
                    return;
            }
        }
        #endregion
    }
}
