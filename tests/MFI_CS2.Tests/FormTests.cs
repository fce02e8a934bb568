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
    }
}
