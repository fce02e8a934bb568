/*
 * Tests the classes under the form directly. These are DataList sorting, spacing checks and
 * equalized X, the fits in MFI_Calcu, scales and drawing in Graph_Func, the formula and
 * coefficient names in MFI_Fomular, and the text FileIO writes for an MFI_Final. List builds a
 * DataList from x, y pairs. Save writes the records to a temporary file and decodes the bytes as
 * Shift_JIS, and FormTests calls it as well.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace MFI_CS2.Tests
{
    // The rules under the jobs: the data list, the fits, the graph paper, the formula names and the saved file.
    public class RuleTests
    {
        static DataList List(params double[] xy)
        {
            var list = new DataList();
            for (int i = 0; i < xy.Length; i += 2)
            {
                list.Add_OrgXY(new XYData { My_X = xy[i], My_Y = xy[i + 1] });
            }
            return list;
        }

        // What 終了 saves for these records, read back as Shift_JIS bytes.
        internal static string Save(MFI_Final final)
        {
            // GetTempFileName creates an empty file with a unique name, which dataTextFileOut then
            // fills. The file is deleted once its bytes have been read.
            string file = System.IO.Path.GetTempFileName();
            FileIO.dataTextFileOut(file, final);
            string text = System.Text.Encoding.GetEncoding("Shift_JIS").GetString(System.IO.File.ReadAllBytes(file));
            System.IO.File.Delete(file);
            return text;
        }

        [Fact]
        public void SortingOrdersByXAndKeepsEachYWithItsX()
        {
            // Each Y is ten times its X, so any pair split apart by the sort would show at once.
            var list = List(5, 50, 1, 10, 4, 40, 2, 20, 3, 30);
            list.Sorting();

            Assert.Equal(new[] { 1.0, 10, 2, 20, 3, 30, 4, 40, 5, 50 },
                Enumerable.Range(0, 5).SelectMany(i => new[] { list.GetOrgXY_At(i).My_X, list.GetOrgXY_At(i).My_Y }));
        }

        [Theory]
        [InlineData(1, new[] { 1.0, 2, 3, 4, 5 })]          // evenly spaced
        [InlineData(2, new[] { 1.0, 10, 100, 1000, 10000 })] // logarithmically spaced
        public void PI_CheckPicksTheSpacing(int expected, double[] xs)
        {
            // Every Y is 1, so only the spacing of X can decide the result.
            var list = List(xs.SelectMany(x => new[] { x, 1.0 }).ToArray());

            Assert.Equal(expected, list.PI_Check(xs.Length));
        }

        [Fact]
        public void EqualizingLogSpacedXStepsByTheMeanRatio()
        {
            // The second argument, 2, is the logarithmic code that PI_Check returns. The inner X
            // values 2, 10 and 100 are replaced and only the ends stay, giving 1, 5.623413,
            // 31.622777 (5.623413^2), 177.827941 and 1000.
            var list = List(1, 1, 2, 1.301, 10, 2, 100, 3, 1000, 4);
            list.Equlized_YA(5, 2);

            // The mean ratio is 1000^(1/4).
            Assert.Equal(new[] { 1, 5.623413, 31.622777, 177.827941, 1000 },
                Enumerable.Range(0, 5).Select(i => Math.Round(list.GetOrgXY_At(i).My_Xa, 6)));
        }

        [Fact]
        public void Type8FitsTwoPoints()
        {
            var list = List(0.01, 1, 100, 100);
            list.Equlized_YA(2, 1);
            var cal = new MFI_Calcu();
            cal.Select_G(8, cal, list);

            Assert.Equal(1, cal.Max);
            Assert.Equal(0.990099, cal.Cn, 6);
        }

        [Fact]
        public void GraphScaleOfEqualValuesKeepsAWidth()
        {
            // Equal Y values of 5 would give a zero height, so the scale widens to 4 to 6. Equal X
            // values of 10 likewise give 9 to 11.
            var mm = new Graph_Func().Set_GraphScale(List(1, 5, 2, 5, 3, 5));
            Assert.Equal(new[] { 4.0, 6 }, new[] { mm.m_Ymin, mm.m_Ymax });

            mm = new Graph_Func().Set_GraphScale(List(10, 1, 10, 2, 10, 3));
            Assert.Equal(new[] { 9.0, 11 }, new[] { mm.m_Xmin, mm.m_Xmax });
        }

        [Fact]
        public void CurveIsDrawnOnlyInsideTheYRange()
        {
            // Y 0 to 10 is pixel rows 150 to 50; the curve leaves the range at x = 2 and comes back.
            var mm = new MaxMin_Data { m_Xmax = 10, m_Ymax = 10 };
            var curve = new GraphList();
            foreach (double[] p in new[] { new[] { 0.0, 5 }, new[] { 1.0, 5 }, new[] { 2.0, 50 }, new[] { 3.0, 5 }, new[] { 4.0, 5 } })
            {
                curve.add_GraphXY(new GraphXY(p[0], p[1]));
            }
            using (var bmp = new Bitmap(100, 200))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    // With origin (0, 150) and both magnifications 10, a point (x, y) lands at
                    // column 10x and row 150 − 10y. So (3.5, 5) is pixel (35, 100) on a flat
                    // stretch, while (2, 50) would be row −350.
                    new Graph_Func().DrawAppGraph(g, new Point(0, 150), new Mag_Data { m_MagX = 10, m_MagY = 10 }, mm, List(1, 5), curve);
                }
                Func<int, int, bool> red = (x, y) => bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb();

                Assert.True(red(35, 100));
                // No red in rows 0 to 49, which lie above Y = 10, shows that the segments to and
                // from (2, 50) are left out.
                Assert.DoesNotContain(Enumerable.Range(0, 100).SelectMany(x => Enumerable.Range(0, 50).Select(y => new[] { x, y })), p => red(p[0], p[1]));
            }
        }

        [Fact]
        public void FomularNamesFormulasAndCoefficients()
        {
            var f = new MFI_Fomular();

            Assert.Equal("Y = a(X^2) + bX + c", f.GetFomura(1, 2));
            Assert.Equal("Y = 10^xz + CN,  xz = a.log10(X) + b", f.GetFomura(13, 1));
            Assert.Equal("該当の式がありません", f.GetFomura(15, 1));
            // Joining the three names lets one assertion check them: (2, 2), (2, 0) and (5, 0)
            // give a, c and f.
            Assert.Equal("acf", f.GetCoName(2, 2) + f.GetCoName(2, 0) + f.GetCoName(5, 0));
        }

        [Fact]
        public void FileWritesTheConstantsOfEachTypeAndSaysWhenThereIsNoFormula()
        {
            var cal = new MFI_Calcu();
            // This fits y = 2x + 1, and each record below takes its coefficients from cal through
            // Copy_aa.
            cal.Cal_2(List(1, 3, 2, 5, 3, 7, 4, 9));
            var final = new MFI_Final();
            foreach (int[] pm in new[] { new[] { 7, 1 }, new[] { 12, 1 }, new[] { 8, 1 }, new[] { 13, 1 }, new[] { 2, -1 } })
            {
                var r = new MFI_Result { Pattern = pm[0], Ma = pm[1], Xcc = 1.5, Ycc = 2.5, Cn = 0.25, Org_Data = List(1, 3) };
                r.Copy_aa(cal);
                final.AddList(r);
            }
            // Splitting on the header word gives one part per record. Five parts means nothing but
            // empty text comes before the first header.
            string[] parts = Save(final).Split(new[] { "実験式名" }, StringSplitOptions.RemoveEmptyEntries);

            Assert.Equal(5, parts.Length);
            foreach (string p in parts.Take(4))
            {
                Assert.Contains("係数 a =  1.000000", p);    // a is aa[1]
                // Types 7 and 12 write the centre XC and YC, while types 8 and 13 write CN
                // instead.
                bool c = p.Contains("-P7 ") || p.Contains("-P12 ");
                Assert.Equal(c, p.Contains("係数 XC = 1.500000") && p.Contains("係数 YC = 2.500000"));
                Assert.Equal(!c, p.Contains("係数 CN = 0.250000"));
            }
            // The record with Ma -1 gets a message that there is no interpolation data or the
            // chosen formula is unsuitable, and it gets no coefficient lines.
            Assert.Contains("補間データがないか、もしくは選定式が不適当です。", parts[4]);
            Assert.DoesNotContain("係数", parts[4]);
        }
    }
}
