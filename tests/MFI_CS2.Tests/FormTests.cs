/*
 * Drives the Mfi_cs2 form the way a user would. Open fills the grid and shows the form, Click
 * presses buttons through PerformClick, and Get reads the form's private fields by reflection so
 * that labels, grid, lists and result objects can be checked after each step. MFI_Button fits the
 * data with averaging unless LeastSquares first checks the least-squares radio button. GraphButton
 * then applies the type chosen in F1 to F3, F_comboBox picks a type by hand, and ResetButton
 * stores the fit as a record in final. The assembly turns off test parallelization, so only one
 * test at a time creates and shows a form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MFI_CS2.Tests
{
    // The jobs, through Mfi_cs2 as Program.Main creates it; no path here reaches a MessageBox.
    public class FormTests
    {
        /// <summary>
        /// All four points lie on the line, so either method gets a = 2 and b = 1 exactly. The
        /// order 3, 1, 4, 2 makes the sort visible, because (1, 3) and (2, 5) must come first.
        /// </summary>
        static readonly double[] Line = { 3, 7, 1, 3, 4, 9, 2, 5 };    // y = 2x + 1, unsorted

        // Pairs for which 補間開始 offers Types 11, 6 and 13 as F1 to F3.
        static readonly double[] Falling = { 1.419, 3.239, 5.874, 1.346, 24.327, 0.769, 100.742, 0.526, 417.191, 0.52, 1727.665, 0.417 };

        // The grid is filled before Show() (pairs x, y, x, y, ...).
        static Mfi_cs2 Open(params double[] xy)
        {
            var form = new Mfi_cs2();
            var grid = Get<DataGridView>(form, "dataGridViewEx");
            for (int i = 0; i < xy.Length; i += 2)
            {
                // Each row takes its values as boxed doubles, which is why the cells are later
                // compared with 1.0, 3.0 and so on.
                grid.Rows.Add(xy[i], xy[i + 1]);
            }
            // PerformClick raises Click only on a button that can be selected, and that needs the
            // form to be shown.
            form.Show();
            return form;
        }

        static Mfi_cs2 LeastSquares(params double[] xy)
        {
            var form = Open(xy);
            Get<RadioButton>(form, "最小二乗法Radio").Checked = true;
            Click(form, "MFI_Button");
            return form;
        }

        static T Get<T>(Mfi_cs2 form, string field)
        {
            // GetField returns null for any name that is not a private instance field of Mfi_cs2,
            // and GetValue then throws. A renamed control therefore fails here rather than in an
            // assertion.
            return (T)typeof(Mfi_cs2).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void Click(Mfi_cs2 form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        static string Text(Mfi_cs2 form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        static string[] Texts(Mfi_cs2 form, params string[] controls)
        {
            return Array.ConvertAll(controls, c => Text(form, c));
        }

        static string Calculate(Mfi_cs2 form, string x)
        {
            // Cal_Button evaluates the current fit at the typed X, and Y_Label shows the result
            // with four decimals, so X = 10 on y = 2x + 1 gives 21.0000.
            Get<TextBox>(form, "X_TextBox").Text = x;
            Click(form, "Cal_Button");
            return Text(form, "Y_Label");
        }

        [Fact]
        public void AveragingFitsTheLineAndSortsTheGrid()
        {
            using (var form = Open(Line))
            {
                Click(form, "MFI_Button");

                Assert.Equal(new[] { "a = 2.000000", "b = 1.000000" }, Texts(form, "AA_Label", "BB_Label"));
                var grid = Get<DataGridView>(form, "dataGridViewEx");
                // Cells are indexed [column, row], so row 0 must hold (1, 3) and row 1 must hold
                // (2, 5). This shows the fit wrote the sorted data back to the grid.
                Assert.Equal(new object[] { 1.0, 3.0, 2.0, 5.0 },
                    new[] { grid[0, 0].Value, grid[1, 0].Value, grid[0, 1].Value, grid[1, 1].Value });
            }
        }

        [Fact]
        public void LeastSquaresShowsTheThreeBestTypes()
        {
            using (var form = LeastSquares(Falling))
            {
                // Each offered type shows its number, its em and its ma. For Falling, em rises
                // from 0.159958 at F1 to 0.381366 at F3.
                Assert.Equal(new[] { "11", "0.159958", "2", "6", "0.168569", "2", "13", "0.381366", "1" },
                    Texts(form, "Type0_Label", "em0_Label", "ma0_Label", "Type1_Label", "em1_Label", "ma1_Label",
                        "Type2_Label", "em2_Label", "ma2_Label"));
            }

            // y = 10^x passes the test first as Type 6 (log Y in X), and F1 draws that type.
            using (var form = LeastSquares(1, 10, 2, 100, 3, 1000, 4, 10000, 5, 100000))
            {
                // The fit is exact, so em is 0.000000, and Type1_Label stays empty because no
                // second type is offered.
                Assert.Equal(new[] { "6", "0.000000", "2", "" }, Texts(form, "Type0_Label", "em0_Label", "ma0_Label", "Type1_Label"));
                Click(form, "GraphButton");
                // log10(10^x) = x, so Type 6 gives b = 1 for X and c = 0.
                Assert.Equal(new[] { "b = 1.000000", "c = 0.000000" }, Texts(form, "BB_Label", "CC_Label"));
            }
        }

        [Fact]
        public void GraphShowsTheChosenTypesCoefficientsAndDrawsItsCurve()
        {
            using (var form = LeastSquares(Falling))
            {
                Click(form, "GraphButton");

                Assert.Equal(new[] { "a = 0.111616", "b = -0.649411", "c = 0.586430" }, Texts(form, "AA_Label", "BB_Label", "CC_Label"));
                var curve = Get<GraphList>(form, "graph_lxy");
                // The curve has 1001 points, indices 0 to 1000, and the last one sits at the
                // largest X in the data, 1727.665.
                Assert.Equal(1001, curve.Count_GraphXY());
                Assert.Equal(1727.665, curve.getGraphXY_At(1000).My_Gx, 6);
                foreach (int i in new[] { 0, 500, 1000 })
                {
                    double l = Math.Log10(curve.getGraphXY_At(i).My_Gx);
                    // Four decimals allow for a, b and c being rounded to six, with log10 Y =
                    // a(log10 X)^2 + b·log10 X + c.
                    Assert.Equal(Math.Pow(10, 0.111616 * l * l - 0.649411 * l + 0.586430), curve.getGraphXY_At(i).My_Gy, 4);
                }

                Get<RadioButton>(form, "F2_radioButton").Checked = true;
                Click(form, "GraphButton");

                Assert.Equal(new[] { "a = 0.000001", "b = -0.001518", "c = 0.132196" }, Texts(form, "AA_Label", "BB_Label", "CC_Label"));
            }
        }

        [Fact]
        public void GraphOfType13ThatDoesNotFitShowsNoCoefficients()
        {
            using (var form = LeastSquares(Falling))
            {
                Get<RadioButton>(form, "F3_radioButton").Checked = true;
                Click(form, "GraphButton");

                // Ma of -1 marks a type that could not be fitted, even though Type 13 was offered
                // with ma 1.
                Assert.Equal(-1, Get<MFI_Calcu>(form, "cal").Ma);
                Assert.Equal("", Text(form, "AA_Label"));
            }
        }

        [Fact]
        public void ManualTypeFitsItsFormula()
        {
            // y = 10^(0.2x + 0.1)
            using (var form = LeastSquares(1, 1.9952623149688797, 2, 3.1622776601683795, 3, 5.011872336272724,
                4, 7.943282347242816, 5, 12.589254117941675))
            {
                // Changing the selection refits at once, with no button press. The index is the
                // type number, so 6 fits log Y in X and gives b = 0.2 and c = 0.1.
                Get<ComboBox>(form, "F_comboBox").SelectedIndex = 6;

                Assert.Equal(new[] { "b = 0.200000", "c = 0.100000" }, Texts(form, "BB_Label", "CC_Label"));
            }

            // On y = 2x + 1, (X - XC)/(Y - YC) is 1/2 at every point but the centre (2, 5).
            using (var form = LeastSquares(Line))
            {
                foreach (int type in new[] { 7, 12 })
                {
                    Get<ComboBox>(form, "F_comboBox").SelectedIndex = type;

                    Assert.Equal(new[] { "a = 0.000000", "b = 0.500000", "XC = 2.000000", "YC = 5.000000" },
                        Texts(form, "AA_Label", "BB_Label", "CC_Label", "DD_Label"));
                    // Both types report the same a, b and centre, and both reproduce the line at X
                    // = 10.
                    Assert.Equal("21.0000", Calculate(form, "10"));
                }
            }
        }

        [Fact]
        public void TypeThatCannotTakeTheDataShowsNoCoefficients()
        {
            using (var form = Open(1, 2, 2, 0, 3, 4))
            {
                Click(form, "MFI_Button");
                Get<ComboBox>(form, "F_comboBox").SelectedIndex = 2;    // 1/Y with a Y of 0

                // A failed type sets Ma to -1, blanks the coefficient labels and leaves graph_lxy
                // with no points.
                Assert.Equal(-1, Get<MFI_Calcu>(form, "cal").Ma);
                Assert.Equal(new[] { "", "" }, Texts(form, "AA_Label", "BB_Label"));
                Assert.Equal(0, Get<GraphList>(form, "graph_lxy").Count_GraphXY());
            }
        }

        [Fact]
        public void CalculateGivesYForXInBothMethods()
        {
            using (var form = Open(Line))
            {
                Click(form, "MFI_Button");
                Assert.Equal("21.0000", Calculate(form, "10"));

                Get<RadioButton>(form, "最小二乗法Radio").Checked = true;
                Click(form, "MFI_Button");
                Click(form, "GraphButton");
                // Here 2.0000 comes from F1 of the least-squares fit, since 2·0.5 + 1 = 2.
                Assert.Equal("2.0000", Calculate(form, "0.5"));
            }
        }

        /// <summary>
        /// Fits Line by averaging under the given location name and then resets, which leaves one
        /// record in final.
        /// </summary>
        static Mfi_cs2 FitAndReset(string name)
        {
            var form = Open(Line);
            Get<TextBox>(form, "LocationTextBox").Text = name;
            Click(form, "MFI_Button");
            Click(form, "ResetButton");
            return form;
        }

        [Fact]
        public void ResetKeepsTheFitAsARecordAndClears()
        {
            using (var form = FitAndReset("試験1"))
            {
                var record = Get<MFI_Final>(form, "final").GetList_At(0);
                // The record keeps the name, pattern 14 for the averaging fit, Ma 1 and all four
                // data points.
                Assert.Equal(new object[] { "試験1", 14, 1, 4 }, new object[] { record.LocationName, record.Pattern, record.Ma, record.CountOrgData() });
                Assert.Equal(0, Get<DataList>(form, "org_xy").Count_OrgXY());
                Assert.Null(Get<DataGridView>(form, "dataGridViewEx")[0, 0].Value);
                Assert.Equal(new[] { "", "", "" }, Texts(form, "AA_Label", "BB_Label", "LocationTextBox"));
            }
        }

        [Fact]
        public void EndSavesTheRecordsAsShiftJis()
        {
            using (var form = FitAndReset("試験1"))
            {
                string text = RuleTests.Save(Get<MFI_Final>(form, "final"));

                // The header numbers records from 1 and adds the pattern, here (1)-P14, before the
                // location name.
                Assert.Contains("実験式名:(1)-P14 = 試験1", text);
                Assert.Contains("[実験式] : Y = aX + b", text);
                // Coefficients are written with two spaces after the equals sign and six decimals.
                Assert.Contains("係数 a =  2.000000", text);
                Assert.Contains("係数 b =  1.000000", text);
            }
        }
    }
}
