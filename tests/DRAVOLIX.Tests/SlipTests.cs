/*
 * Checks that Calculate moves each row's whole set of inputs when it sorts holes by degree, and
 * that the part chosen in the eighth Assemble box reaches the stack.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class SlipTests
    {
        [Fact]
        public void CalculateRefillsEachSortedRowWithItsOwnPipeTypesListAndInputs()
        {
            using var f = Drive.NewForm();
            // A Hole Only row at 200 degrees is entered above an RCP row at 0, so sorting swaps
            // them.
            Drive.Hole(f, 1, "Hole Only", null, "200", "10", "16");
            Drive.Hole(f, 2, "RCP", "36", "0", "20");
            Drive.Click(f, "btnCALCULATE");

            var id1 = Drive.Get<ComboBox>(f, "idCombo1");
            var id2 = Drive.Get<ComboBox>(f, "idCombo2");
            Assert.Equal("RCP", Drive.Get<ComboBox>(f, "PIPETYPE1").Text);
            Assert.Equal(new[] { "12", "15", "18", "24", "30", "36", "42", "48", "54", "60", "72", "78", "84", "96" }, id1.Items.Cast<string>());
            // The RCP row moves up with its own list, its chosen size and a 48" hole size.
            Assert.Equal("36", id1.Text);
            Assert.True(id1.Visible);
            Assert.Equal("48", Drive.Get<TextBox>(f, "HOLESIZE1").Text);
            Assert.Equal("Hole Only", Drive.Get<ComboBox>(f, "PIPETYPE2").Text);
            // The Hole Only row, now second, hides and empties its inner diameter but keeps its
            // typed 16.
            Assert.False(id2.Visible);
            Assert.Equal("", id2.Text);
            Assert.False(Drive.Get<TextBox>(f, "SHOLESIZE2").Visible);
            Assert.Equal("16", Drive.Get<TextBox>(f, "HOLESIZE2").Text);

            var grid = Drive.Get<DataGridView>(f, "distancesGrid");
            grid.Focus();
            Assert.True(grid.Visible);
            // A second Calculate on the sorted rows opens no message and keeps the grid.
            Assert.Empty(Drive.Answering(() => Drive.Click(f, "btnCALCULATE")));
            Assert.True(grid.Visible);
        }

        [Fact]
        public void ThePartChosenInTheEighthAssembleBoxIsStacked()
        {
            // Eight parts fill boxes 0 to 7.
            using var f = PrintTests.Assembled("72", "Base 6.5'", "Riser 2'", "Reducer", "Riser 1'", "Riser 1.5'", "Riser 2'", "Riser 3'", "Flat Top");
            var parts = Drive.Get<System.Collections.ArrayList>(f, "Parts").Cast<object>().ToList();
            Assert.Equal(8, parts.Count);
            Assert.Equal("Flat Top", Drive.Get<string>(parts[7], "P_DESC"));
            Assert.Equal(8.0, Drive.Get<double>(parts[7], "P_HEIGHT"));
        }
    }
}
