/*
 * Writes every result held by an MFI_Final to a Shift_JIS text file. For each result,
 * dataTextFileOut writes a numbered heading, then the original points through OrgData_PrnOut, then
 * the formula text from MFI_Fomular.GetFomura, and then either the coefficients through
 * CoAA_PrnOut or a message. The two helpers only add lines to a writer they are given, so opening
 * and closing the file stays in dataTextFileOut.
 */
namespace MFI_CS2
{
    class FileIO
    {
        public static void dataTextFileOut(string filename, MFI_Final final)
        {
            try
            {
                // The false argument means an existing file is overwritten, not appended to.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(filename,
                           false, System.Text.Encoding.GetEncoding("Shift_JIS"));

                string s;
                int n = final.CountList();
                for (int i = 0; i < n; i++)
                {
                    MFI_Result r = final.GetList_At(i);
                    int pattern = r.Pattern;
                    int nMa = r.Ma;

                    // The heading counts from i + 1, so the first result is numbered 1, followed
                    // by its pattern number and location name.
                    s = string.Format("実験式名:({0})-P{1} = {2}", i + 1, pattern, r.LocationName);
                    sw.WriteLine(s);
                    sw.WriteLine();

                    OrgData_PrnOut(sw, r);

                    MFI_Fomular fomura = new MFI_Fomular();
                    string strFom = fomura.GetFomura(pattern, nMa);
                    s = string.Format("[実験式] : {0}", strFom);
                    sw.WriteLine(s);

                    // nMa selects the formula text and is also the highest coefficient index. When
                    // it is zero or negative no coefficients are printed, and a notice line is
                    // written in their place.
                    if (nMa > 0)
                    {
                        CoAA_PrnOut(sw, r, pattern, nMa);
                    }
                    else
                    {
                        sw.WriteLine();
                        s = "補間データがないか、もしくは選定式が不適当です。";
                        sw.WriteLine(s);
                    }
                }
                sw.Close();
            }
            catch (System.IO.FileNotFoundException) { }
        }

        // (1) 読込データのプリントアウト
        public static void OrgData_PrnOut(System.IO.StreamWriter sw, MFI_Result r)
        {
            sw.WriteLine("<< 基のデータ >>");
            string s;
            {
                int n = r.CountOrgData();
                for (int k = 0; k < n; k++)
                {
                    XYData d = r.GetOrgData_At(k);
                    // The format ends in \n and WriteLine adds another line ending, so a blank
                    // line follows each point. Both values are printed with six decimals.
                    s = string.Format("X = {0:0.000000}, Y = {1:0.000000}\n", d.My_X, d.My_Y);
                    sw.WriteLine(s);
                }
            }
            sw.WriteLine();
        }

        // (2) 計算係数のプリントアウト
        public static void CoAA_PrnOut(System.IO.StreamWriter sw,
                            MFI_Result r, int pattern, int nMa)
        {
            string s;
            // Pattern 14 always prints exactly the coefficients at AA indices 0 and 1 as a and b,
            // whatever nMa is.
            if (pattern == 14)
            {
                s = string.Format("　　　係数 a =  {0:0.000000}", r.GetAA_At(0));
                sw.WriteLine(s);
                s = string.Format("　　　係数 b =  {0:0.000000}", r.GetAA_At(1));
                sw.WriteLine(s);
                s = "----------------------------------------";
                sw.WriteLine(s);
            }
            else if (pattern > 0)
            {
                MFI_Fomular ap = new MFI_Fomular();
                // Counts down from nMa to 0, so nMa + 1 coefficients are printed, highest index
                // first. For example, nMa = 2 prints indices 2, 1 and 0, with names from
                // GetCoName(nMa, j).
                for (int j = nMa; 0 <= j; j--)
                {
                    s = string.Format("　　　係数 {0} =  {1:0.000000}", ap.GetCoName(nMa, j), r.GetAA_At(j));
                    sw.WriteLine(s);
                }
                if (pattern == 7 || pattern == 12)
                {   /* パターンの式で C項目がある場合 */
                    s = string.Format("　　　係数 XC = {0:0.000000}", r.Xcc);
                    sw.WriteLine(s);
                    s = string.Format("　　　係数 YC = {0:0.000000}", r.Ycc);
                    sw.WriteLine(s);
                }
                if (pattern == 8 || pattern == 13)
                {
                    s = string.Format("　　　係数 CN = {0:0.000000}", r.Cn);
                    sw.WriteLine(s);
                }
            }
            else
            {
                // Only reached when pattern is zero or negative.
                s = "式は該当しません。";
                sw.WriteLine(s);
            }
            // The explanatory note is written after every branch, including the one with no
            // matching formula.
            sw.WriteLine();
            s = "Note : (X^n) は、X の ｎ乗の意味";
            sw.WriteLine(s);
            s = "      　pow(10, n) は、10 の ｎ乗の意味";
            sw.WriteLine(s);
            s = "--------------------------------------";
            sw.WriteLine(s);
        }
    }
}
