/*
 * Text helpers for receipt layout. bestRTL_Line reorders a line word by word for right-to-left
 * output and can convert its characters to single bytes. AddToPrint prefixes lines with a tag.
 * BuildTblStr lays tab-separated rows into fixed-width columns and marks the header and some total
 * rows with <V> and <B>, tags that OPOS.setOposFX later turns into escape sequences. On an
 * exception, bestRTL_Line returns an empty string and BuildTblStr returns its input.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace PrintServerLib.Printing
{
    public static class PrintBuilder
    {
        /// <summary>
        /// Splits on spaces and builds the result from the right. Non-English words are put in
        /// front of what has been built so far, while runs of English words collect in strTemp in
        /// their own order and are placed as one block. For words a, b and then a Hebrew word H, a
        /// and b collect as "a b "; when H arrives, the block moves to strOut, and the result is "H
        /// a b ".
        /// </summary>
        public static string bestRTL_Line(string str, bool SwDosHeb)
        {
            try
            {
                string strOut = "";
                string[] s = str.Split(' ');
                string[,] sTemp = new string[s.Length, 2];
                bool[] sv = new bool[s.Length];
                bool[] isEnglish = new bool[s.Length];
                string strTemp = "";
                for (int i = 0; i < s.Length; i++)
                {
                    double tmp;
                    byte[] ch1 = System.Text.Encoding.Default.GetBytes(s[i]);

                    sTemp[i, 0] = s[i];
                    char[] c1 = s[i].ToCharArray();
                    for (int j = 0; j < c1.Length; j++)
                    {
                        // A byte above 0xDF and below 0xFB marks the word for reversal and ends
                        // the scan by pushing j to the end.
                        if (ch1[j] > 0xdf && ch1[j] < 0xfb)
                        {
                            sv[i] = true; j = c1.Length;
                        }
                        else
                        {
                            sv[i] = false;
                            // isEnglish reflects the last byte examined, or is true when the whole
                            // word parses as a number.
                            if (((ch1[j] >= 65 && ch1[j] <= 90) || //Uppercase English
                                (ch1[j] >= 97 && ch1[j] <= 122)) || // lowercase English
                                double.TryParse(s[i], out tmp)
                                 ) isEnglish[i] = true;
                            else
                                isEnglish[i] = false;
                        }
                    }

                    if (sv[i])
                    {
                        string reversed = "";
                        // RightToLeft returns runs starting from the end of the word. Hebrew runs
                        // are trimmed and reversed and other runs are kept as they are, so run
                        // order flips while digits and Latin letters keep their own order.
                        Regex matcher = new Regex(@"(?<HEB>[\p{IsHebrew}]+)|(?<ENG>[^\p{IsHebrew}]+)", RegexOptions.RightToLeft);
                        MatchCollection mc = matcher.Matches(new string(c1));
                        foreach (Match m in mc)
                        {
                            if (m.Groups["HEB"].Success)
                            {
                                char[] arr = m.Value.Trim().ToCharArray();
                                Array.Reverse(arr);
                                reversed += new string(arr);
                            }
                            else
                                reversed += m.Value;
                        }

                        c1 = reversed.ToCharArray();

                        if (SwDosHeb)
                        {
                            for (int j = 0; j < c1.Length; j++)
                            {
                                // Characters below 9472 become single bytes, with those above 1360
                                // shifted down by 1360. A value over 255 makes Byte.Parse throw,
                                // and the whole line comes back empty.
                                if (c1[j] < 9472)
                                {
                                    if (c1[j] > 1360) ch1[j] = Byte.Parse((c1[j] - 1360).ToString());
                                    else ch1[j] = Byte.Parse(((int)c1[j]).ToString());
                                }
                            }// for in range c1 length
                            s[i] = System.Text.Encoding.Default.GetString(ch1);
                        }
                        else
                            s[i] = new string(c1);
                    }
                    // The shekel sign is replaced with whatever the default code page decodes byte
                    // 164 to.
                    if (s[i].Contains("₪"))
                        s[i] = s[i].Replace("₪", System.Text.Encoding.Default.GetString(new byte[] { 164 }));
                    int prev = i - 1;
                    // The first word is compared with itself, so index -1 is never read.
                    if (i == 0)
                        prev = i;
                    double tmp2;
                    // A word also goes to the front when the previous word is a number, so a
                    // number followed by an English word does not join the English block.
                    if (!isEnglish[i] || double.TryParse(s[prev], out tmp2))
                    {
                        if (isEnglish[prev])
                        {
                            strOut = strTemp + strOut; strTemp = "";
                        }
                        string strSpace = "";
                        if (i > 0) strSpace = " ";
                        strOut = s[i] + strSpace + strOut;
                    }
                    else if (isEnglish[i])
                        strTemp += s[i] + " ";
                }
                // English words still collected at the end go in front.
                strOut = strTemp + strOut;
                return strOut;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Prefixes every line with effect and ends it with "\n"; NoEmptyLine drops empty lines.
        /// For "a\nb\n", "&lt;B&gt;" and false, the result is
        /// "&lt;B&gt;a\n&lt;B&gt;b\n&lt;B&gt;\n", because the trailing line break leaves one empty
        /// line.
        /// </summary>
        public static string AddToPrint(string str, string effect, bool NoEmptyLine)
        {
            string[] s = str.Split('\n');
            string retStr = "";

            for (int i = 0; i < s.Length; i++)
            {
                if (!NoEmptyLine || s[i] != "")
                {
                    retStr += effect + s[i] + "\n";
                }
            }
            return retStr;
        }

        public static string BuildTblStr(string str, int cols, int[] colWidths)
        {
            return BuildTblStr(str, cols, colWidths, true);
        }

        public static string BuildTblStr(string str, int cols, int[] colWidths, bool Header)
        {
            return BuildTblStr(str, cols, colWidths, Header, false);
        }

        /// <summary>
        /// Pads each cell to its column width minus one and adds a separator space: with width 10,
        /// "abc" becomes "abc" followed by 7 spaces and the separator. Rows stop at the first empty
        /// line.
        /// </summary>
        public static string BuildTblStr(string str, int cols, int[] colWidths, bool Header, bool NoSpace)
        {
            try
            {
                string strFormat = "                                                           ";
                string strOut = "";
                int sumWidths = 0;
                for (int i = 0; i < colWidths.Length; i++) sumWidths += colWidths[i];
                if (sumWidths == 0) sumWidths = 1;
                string[] rows = str.Split('\n');
                for (int i = 0; i < rows.Length && rows[i] != ""; i++)
                {
                    string[] cells = rows[i].Split('\t');

                    for (int j = 0; j < cells.Length; j++)
                    {
                        int colWidth = 0;
                        // too many cells in one row
                        if (j < colWidths.Length)
                            colWidth = colWidths[j];
                        // one width for each cell
                        if (cells.Length == colWidths.Length)
                            colWidth = colWidths[j];
                        // fewer cells than widths - the last cell merges with the next column's
                        // width, and no width is counted twice
                        if (cells.Length < colWidths.Length)
                        {
                            if (j == cells.Length - 1)
                            {
                                colWidth = colWidths[j] + colWidths[j + 1];
                            }
                        }

                        // A row with more cells than widths leaves colWidth at 0, so Substring
                        // throws and the input comes back unformatted.
                        // cut what's exceding the width
                        if (cells[j].Length > colWidth - 1)
                            cells[j] = cells[j].Substring(0, colWidth - 1);

                        // These total labels are right-aligned in their cell, and "<B> " is
                        // inserted at the start of the current row so the whole row prints bold.
                        if (cells[j] == "סה\"כ" || cells[j] == "סה\"כ:" || cells[j] == "סה\"כ דולר:" || cells[j] == "סה\"כ יורו:")
                        {
                            strOut += strFormat.Substring(0, colWidth - 1 - cells[j].Length) + cells[j] + " ";
                            strOut = strOut.Insert(strOut.LastIndexOf('\n') + 1, "<B> ");
                        }

                        else
                            strOut += cells[j].PadRight(colWidth - 1) + " ";

                    }
                    strOut += "\n";
                    // Only the first row gets <V>. At that point strOut holds just that row, so
                    // the tag lands at its start.
                    if (Header && i == 0)
                        strOut = "<V>" + strOut;
                }
                return strOut;
            }
            catch
            {
                return str;
            }


        }

    }
}
