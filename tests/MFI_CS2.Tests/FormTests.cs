using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MFI_CS2.Tests
{
    public class FormTests
    {
        // The form as Program.Main creates it, its grid filled before Show() (pairs x, y, x, y, ...).
        static Mfi_cs2 Open(params double[] xy)
        {
            var form = new Mfi_cs2();
            var grid = Get<DataGridView>(form, "dataGridViewEx");
            for (int i = 0; i < xy.Length; i += 2)
            {
                grid.Rows.Add(xy[i], xy[i + 1]);
            }
            form.Show();
            return form;
        }

        static T Get<T>(Mfi_cs2 form, string field)
        {
            return (T)typeof(Mfi_cs2).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static string Text(Mfi_cs2 form, string label)
        {
            return Get<Control>(form, label).Text;
        }

        [Fact]
        public void AveragingFitsTheLineAndSortsTheGrid()
        {
            using (var form = Open(3, 7, 1, 3, 4, 9, 2, 5))
            {
                Get<Button>(form, "MFI_Button").PerformClick();

                Assert.Equal("a = 2.000000", Text(form, "AA_Label"));
                Assert.Equal("b = 1.000000", Text(form, "BB_Label"));
                var grid = Get<DataGridView>(form, "dataGridViewEx");
                Assert.Equal(new object[] { 1.0, 3.0, 2.0, 5.0 },
                    new[] { grid[0, 0].Value, grid[1, 0].Value, grid[0, 1].Value, grid[1, 1].Value });
            }
        }

        // Pairs for which 補間開始 offers Types 11, 6 and 13 as F1 to F3.
        static readonly double[] Falling = { 1.419, 3.239, 5.874, 1.346, 24.327, 0.769, 100.742, 0.526, 417.191, 0.52, 1727.665, 0.417 };

        static Mfi_cs2 LeastSquares(params double[] xy)
        {
            var form = Open(xy);
            Get<RadioButton>(form, "最小二乗法Radio").Checked = true;
            Get<Button>(form, "MFI_Button").PerformClick();
            return form;
        }

        [Fact]
        public void GraphOfType13ThatDoesNotFitShowsNoCoefficients()
        {
            using (var form = LeastSquares(Falling))
            {
                Assert.Equal("13", Text(form, "Type2_Label"));
                Get<RadioButton>(form, "F3_radioButton").Checked = true;
                Get<Button>(form, "GraphButton").PerformClick();

                Assert.Equal(-1, Get<MFI_Calcu>(form, "cal").Ma);
                Assert.Equal("", Text(form, "AA_Label"));
            }
        }
    }
}
