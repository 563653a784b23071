/*
 * Drives the Calculate button over typed holes and checks the distances grid. The grid has one
 * column per gap between neighbouring holes, wrapping from the last hole back to the first, and
 * one row per wall diameter the holes fit. Each failed row check opens one message box and stops
 * before anything else changes.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class CalculateTests
    {
        [Fact]
        public void ThreeHolesGiveAColumnPerGapAndARowPerDiameterThatFitsWithTheWallLeft()
        {
            using var f = Drive.NewForm();
            Drive.Hole(f, 1, "PVC", "12", "0", "0");
            Drive.Hole(f, 2, "PVC", "12", "51", "0");
            Drive.Hole(f, 3, "PVC", "12", "180", "0");
            Drive.Click(f, "btnCALCULATE");

            var grid = Drive.Get<DataGridView>(f, "distancesGrid");
            Assert.True(grid.Visible);
            // Columns 0 and 1 hold the select button and the diameter, so the gap columns start at
            // 2.
            Assert.Equal(new[] { "1 to 2", "2 to 3", "3 to 1" }, grid.Columns.Cast<DataGridViewColumn>().Skip(2).Select(c => c.HeaderText));
            Assert.Equal(new[] { "Ø48", "Ø60", "Ø72", "Ø84", "Ø96", "Ø120", "Ø144" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
            // Two 16" holes at one elevation leave the arc between their centres, pi*D*degrees/360,
            // less the arc each hole's chord takes, D*asin(16/D): for D = 48, 21.363 - 16.312 at
            // 51 degrees, 54.036 - 16.312 at 129 and 75.398 - 16.312 at 180.
            Assert.Equal(new[] { "5.05", "37.72", "59.09" }, Enumerable.Range(2, 3).Select(c => Drive.Cell(grid, 0, c)));
            // The same 51 degree gap on the Ø144 row: 64.09 of arc less 144*asin(16/144) = 16.03
            // leaves 48.06.
            Assert.Equal("48.06", Drive.Cell(grid, 6, 2));
            // Only the narrow 5.05" gap on the smallest diameter is shaded; the same gap on Ø144
            // and the wider gap on Ø48 are not.
            Assert.Equal(Color.DimGray, grid.Rows[0].Cells[2].Style.BackColor);
            Assert.NotEqual(Color.DimGray, grid.Rows[0].Cells[3].Style.BackColor);
            Assert.NotEqual(Color.DimGray, grid.Rows[6].Cells[2].Style.BackColor);
        }

        [Fact]
        public void OnlyDiametersWhoseLargestHoleFitsTheBiggestHoleAreListed()
        {
            using var f = Drive.NewForm();
            Drive.Hole(f, 1, "RCP", "54", "0", "0");
            // Both suggested sizes, 72 and 34, have no core bit; each row is held to its own.
            Drive.Hole(f, 2, "RCP", "24", "90", "30");
            // The empty list shows that no message box opened for these sizes.
            Assert.Empty(Drive.Answering(() => Drive.Click(f, "btnCALCULATE")));
            var grid = Drive.Get<DataGridView>(f, "distancesGrid");
            // Ø48 to Ø72 drop out, so the list starts at Ø84.
            Assert.Equal(new[] { "Ø84", "Ø96", "Ø120", "Ø144" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));
        }

        [Fact]
        public void AHoleWiderThanTheDiameterShowsDashes()
        {
            using var f = Drive.NewForm();
            // The 50 here is the only value above the 48 diameter, and the result is dashes rather
            // than a length.
            Assert.Equal("----", Drive.Call(f, "CalculateCutLength", 48.0, 0.0, 90.0, 0.0, 0.0, 50.0, 16.0));
        }

        [Fact]
        public void NoHoleInTheFirstRowDoesNothing()
        {
            using var f = Drive.NewForm();
            // With the first row left at No Hole, Calculate returns without a message.
            Assert.Empty(Drive.Answering(() => Drive.Click(f, "btnCALCULATE")));
            Assert.False(Drive.Get<DataGridView>(f, "distancesGrid").Visible);
            Assert.Equal(0, Drive.Get<System.Data.DataTable>(f, "dtPIPEROWS").Rows.Count);
        }

        /// <summary>
        /// A degree of 360 fails, so degrees must stay below it; an empty or negative elevation
        /// fails; a hole size of 0 or 10 fails for a 12" pipe.
        /// </summary>
        [Theory]
        [InlineData(1, null, "0", "10", null, "Inner diameter not selected for Hole 1")]
        [InlineData(2, "12", "360", "10", null, "Degree for hole 2 is invalid")]
        [InlineData(2, "12", "90", "-1", null, "Elevation for hole 2 is invalid")]
        [InlineData(2, "12", "90", "", null, "Elevation for hole 2 is invalid")]
        [InlineData(2, "12", "90", "10", "0", "Hole Size for hole 2 is invalid")]
        [InlineData(2, "12", "90", "10", "10", "Hole Size for hole 2 is invalid")]
        public void EachFailedRowCheckStopsWithItsMessageAndLeavesTheRowsAsEntered(int row, string id, string degree, string elevation, string holeSize, string message)
        {
            using var f = Drive.NewForm();
            // Hole 1 sits at 200 degrees and hole 2 lower, so any sort would swap the rows; the
            // checks below show each failure returns before that.
            Drive.Hole(f, 1, "RCP", row == 1 ? id : "24", "200", "10");
            if (row == 2) Drive.Hole(f, 2, "PVC", id, degree, elevation, holeSize);

            // Single: each failure opens exactly one message box.
            Assert.Contains(message, Drive.Answering(() => Drive.Click(f, "btnCALCULATE")).Single());
            Assert.False(Drive.Get<DataGridView>(f, "distancesGrid").Visible);
            Assert.Equal("RCP", Drive.Get<ComboBox>(f, "PIPETYPE1").Text);
            Assert.Equal("200", Drive.Get<TextBox>(f, "DEGREE1").Text);
            if (row == 2) Assert.Equal(degree, Drive.Get<TextBox>(f, "DEGREE2").Text);
        }
    }
}
