/*
 * Orders strings naturally: digit runs compare by numeric value, so "x9" sorts before "x10", and
 * other characters compare one at a time in the current culture. A minus directly before a digit
 * at the start marks the first number as negative. Spaces and quotes are skipped. The skipped
 * text, leading zeros and ordinal character order only break ties, kept in diff and returned when
 * the strings otherwise compare equal. Null sorts before the empty string, which sorts before any
 * other string.
 */
using System;
using System.Collections.Generic;

namespace ArCalcCad
{
    public class NatComparer : IComparer<string>
    {
        public int Compare(string s1, string s2)
        {
            if (s1 == null && s2 == null)
            {
                return 0;
            }

            if (s1 == null)
            {
                return -1;
            }

            if (s2 == null)
            {
                return 1;
            }

            int la = 0, lb = 0;
            char ca, cb;
            int sl1 = s1.Length, sl2 = s2.Length;

            if (sl1 == 0 && sl2 == 0)
                return 0;
            if (sl1 == 0)
                return -1;
            if (sl2 == 0)
                return 1;

            // True only for '-' at index 0 followed by a digit; a minus anywhere else is an
            // ordinary character.
            bool dash1 = sl1 > 1 && s1[0] == '-' && Char.IsDigit(s1[1]);
            bool dash2 = sl2 > 1 && s2[0] == '-' && Char.IsDigit(s2[1]);

            int diff = 0;
            do
            {
                const string ignoreChars = " '\"";

                // Skips spaces and quotes at the current position but never past the last
                // character, so the index read below stays in range.
                int di1 = 0;
                while (ignoreChars.IndexOf(s1[la + di1]) != -1)
                {
                    if (la + di1 >= sl1 - 1)
                    {
                        break;
                    }

                    ++di1;
                }

                int di2 = 0;
                while (ignoreChars.IndexOf(s2[lb + di2]) != -1)
                {
                    if (lb + di2 >= sl2 - 1)
                    {
                        break;
                    }

                    ++di2;
                }

                // Tie-breaker: more skipped characters sorts later, and with equal counts the
                // skipped characters compare ordinally. Only the first nonzero diff is kept.
                if (diff == 0)
                {
                    diff = di1 - di2; // longer extra-chars last
                }

                if (diff == 0 && di1 == di2)
                {
                    for (int i = 0; i < di1; i++)
                    {
                        int tempDiff = s1[la + i].CompareTo(s2[lb + i]);
                        if (tempDiff != 0)
                        {
                            diff = tempDiff;
                            break;
                        }
                    }
                }

                la += di1;
                lb += di2;

                ca = s1[la];
                cb = s2[lb];

                bool haveFirst = Char.IsDigit(ca) || la == 0 && dash1;
                bool haveSecond = Char.IsDigit(cb) || lb == 0 && dash2;

                // At least one side is not a number: single characters compare in the current
                // culture, with a leading minus compared as '0', and a difference returns at once.
                // Characters equal to the culture but different ordinally only set the
                // tie-breaker.
                if (!haveFirst || !haveSecond)
                {
                    if (la == 0 && dash1) ca = '0';
                    if (lb == 0 && dash2) cb = '0';

                    int temp = String.Compare(ca.ToString(), cb.ToString(), StringComparison.CurrentCulture);
                    if (temp != 0)
                    {
                        return temp;
                    }

                    if (diff == 0 && ca < cb)
                    {
                        diff = -1;
                    }

                    if (diff == 0 && ca > cb)
                    {
                        diff = 1;
                    }
                }
                else
                {
                    // Finds each run's last digit, ea and eb, starting after the first character
                    // so a leading minus joins the run.
                    int ea = la + 1;
                    for (; ea < sl1 && Char.IsDigit(s1[ea]); ea++) ; ea--;

                    int eb = lb + 1;
                    for (; eb < sl2 && Char.IsDigit(s2[eb]); eb++) ; eb--;

                    int ia = ea;
                    int ib = eb;
                    int zerosa = 0, zerosb = 0;

                    // A leading minus reverses digit order, so "-10" sorts before "-5". This
                    // applies while either string has the leading minus and the first string's run
                    // starts at 0.
                    int revDiffDigits = la == 0 && (dash1 || dash2) ? -1 : 1;
                    int ddiff = 0;
                    // Walks both runs from the right, padding the shorter with '0' and reading the
                    // minus as '0'. ddiff keeps the last, most significant differing digit. For
                    // "x9" vs "x10", 9 vs 0 gives 1, then 0 vs 1 gives -1, which is returned.
                    do
                    {
                        ca = ia >= 0 ? s1[ia] : '0';
                        cb = ib >= 0 ? s2[ib] : '0';
                        if (ia < la || ca == '-') ca = '0';
                        if (ib < lb || cb == '-') cb = '0';

                        int tempDiff = ca.CompareTo(cb);
                        if (tempDiff != 0)
                        {
                            ddiff = tempDiff;
                            ddiff *= revDiffDigits;
                        }

                        // Counts consecutive zeros reaching the run's left edge, i.e. leading
                        // zeros; any nonzero digit resets the count.
                        if (ia >= la) zerosa = ca == '0' ? zerosa + 1 : 0;
                        if (ib >= lb) zerosb = cb == '0' ? zerosb + 1 : 0;

                        ia--;
                        ib--;
                    }
                    while (ia >= la || ib >= lb);

                    // When exactly one side carries the leading minus, that side sorts first
                    // regardless of digits.
                    if (revDiffDigits == -1 && dash1 ^ dash2)
                    {
                        return dash1 ? -1 : 1;
                    }

                    if (ddiff != 0)
                    {
                        return ddiff;
                    }

                    // Equal values: more leading zeros sorts first, so "a01" precedes "a1".
                    if (diff == 0 && zerosa > zerosb)
                    {
                        diff = -1;
                    }

                    if (diff == 0 && zerosa < zerosb)
                    {
                        diff = 1;
                    }

                    // Moves to the end of each run; the increments below step past it.
                    la = ea;
                    lb = eb;
                }

                la++;
                lb++;
            } while (la < sl1 && lb < sl2);

            // When one string still has characters left it sorts later; otherwise the first
            // tie-breaker decides, or 0 if none was found.
            if (la < sl1)
            {
                return 1;
            }

            if (lb < sl2)
            {
                return -1;
            }

            return diff;
        }
    }
}
