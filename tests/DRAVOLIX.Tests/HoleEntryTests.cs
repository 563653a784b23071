/*
 * Covers typing holes into the screen rows. The pipe type chosen on a row decides which of its
 * inputs show and what its inner diameter list holds; the inner diameter suggests a hole size; and
 * No Hole clears every row after it. ElevationUnitTests checks that the Feet and Inches buttons
 * convert the typed elevations, and that switching back runs the same row checks as Calculate.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class HoleEntryTests
    {
        [Fact]
        public void ChoosingAPipeTypeAndInnerDiameterFillsTheRowAndShowsTheNextRow()
        {
            using var f = Drive.NewForm();
            // Choosing a type reveals the row's inputs and the next row's type box, so rows open
            // one at a time.
            Drive.Get<ComboBox>(f, "PIPETYPE1").SelectedItem = "RCP";
            var id = Drive.Get<ComboBox>(f, "idCombo1");
            Assert.Equal(new[] { "12", "15", "18", "24", "30", "36", "42", "48", "54", "60", "72", "78", "84", "96" }, id.Items.Cast<string>());
            foreach (var name in new[] { "idCombo1", "DEGREE1", "ELEVATION1", "HOLESIZE1", "SHOLESIZE1", "PIPETYPE2", "lblHole2" })
                Assert.True(Drive.Get<Control>(f, name).Visible, name);
            Assert.Equal("0", Drive.Get<TextBox>(f, "DEGREE1").Text);

            id.SelectedItem = "24";
            // The suggested size fills both the hole size box and SHOLESIZE1.
            Assert.Equal("34", Drive.Get<TextBox>(f, "HOLESIZE1").Text);
            Assert.Equal("34", Drive.Get<TextBox>(f, "SHOLESIZE1").Text);

            // Changing the type reloads the list: PVC offers 12 sizes starting at 4.
            Drive.Get<ComboBox>(f, "PIPETYPE1").SelectedItem = "PVC";
            Assert.Equal("4", id.Items[0]);
            Assert.Equal(12, id.Items.Count);
        }

        [Fact]
        public void HoleOnlyHidesTheInnerDiameterAndTheSuggestedSizeAndKeepsTypedValues()
        {
            using var f = Drive.NewForm();
            Drive.Hole(f, 1, "RCP", "24", "45", "12");
            // Hole Only keeps the typed degree and elevation but clears the hole size, which must
            // then be typed.
            Drive.Get<ComboBox>(f, "PIPETYPE1").SelectedItem = "Hole Only";
            Assert.False(Drive.Get<ComboBox>(f, "idCombo1").Visible);
            Assert.False(Drive.Get<TextBox>(f, "SHOLESIZE1").Visible);
            Assert.True(Drive.Get<TextBox>(f, "HOLESIZE1").Visible);
            Assert.Equal("", Drive.Get<TextBox>(f, "HOLESIZE1").Text);
            Assert.Equal("45", Drive.Get<TextBox>(f, "DEGREE1").Text);
            Assert.Equal("12", Drive.Get<TextBox>(f, "ELEVATION1").Text);
            // The next row stays open, as Hole Only still counts as a hole.
            Assert.True(Drive.Get<ComboBox>(f, "PIPETYPE2").Visible);
        }

        [Fact]
        public void NoHoleOnARowResetsAndHidesEveryLaterRow()
        {
            using var f = Drive.NewForm();
            Drive.Hole(f, 1, "RCP", "24", "0", "10");
            Drive.Hole(f, 2, "PVC", "12", "90", "20");
            Drive.Hole(f, 3, "CMP", "12", "180", "30");
            // Row 2 goes back to No Hole after three rows are filled.
            Drive.Get<ComboBox>(f, "PIPETYPE2").SelectedItem = "No Hole";

            // Rows above the change keep their values and stay visible.
            Assert.Equal("RCP", Drive.Get<ComboBox>(f, "PIPETYPE1").Text);
            Assert.True(Drive.Get<TextBox>(f, "DEGREE1").Visible);
            Assert.Equal("", Drive.Get<TextBox>(f, "DEGREE2").Text);
            Assert.False(Drive.Get<TextBox>(f, "DEGREE2").Visible);
            Assert.False(Drive.Get<ComboBox>(f, "idCombo2").Visible);
            // Rows 3 to 8 are set back to No Hole and hidden; the screen has eight hole rows.
            for (int n = 3; n <= 8; n++)
            {
                Assert.Equal("No Hole", Drive.Get<ComboBox>(f, "PIPETYPE" + n).Text);
                Assert.False(Drive.Get<ComboBox>(f, "PIPETYPE" + n).Visible);
                Assert.False(Drive.Get<TextBox>(f, "DEGREE" + n).Visible);
            }
        }
    }

    public class ElevationUnitTests
    {
        /// <summary>Holes at 18" and 7", then the switch to Feet.</summary>
        static GARLAVIO_Form TwoHolesInFeet()
        {
            var f = Drive.NewForm();
            Drive.Hole(f, 1, "RCP", "24", "0", "18");
            Drive.Hole(f, 2, "PVC", "12", "90", "7");
            Drive.Get<RadioButton>(f, "rbFeet").Checked = true;
            return f;
        }

        static string[] Elevations(GARLAVIO_Form f) => new[] { Drive.Get<TextBox>(f, "ELEVATION1").Text, Drive.Get<TextBox>(f, "ELEVATION2").Text };

        [Fact]
        public void FeetDivideByTwelveAndInchesComeBackAboveTheLowestHole()
        {
            using var f = TwoHolesInFeet();
            // Each elevation is divided by 12 and shown to three places: 18 / 12 = 1.5 and 7 / 12
            // = 0.583.
            Assert.Equal(new[] { "1.5", "0.583" }, Elevations(f));
            Drive.Get<RadioButton>(f, "rbInches").Checked = true;
            // Back in inches the values are measured from the lowest hole: 18 - 7 = 11 and 7 - 7 =
            // 0.
            Assert.Equal(new[] { "11", "0" }, Elevations(f));
        }

        [Fact]
        public void ARowThatFailsTheCheckStopsTheSwitchToInches()
        {
            using var f = TwoHolesInFeet();
            // 400 fails the same degree check that Calculate applies.
            Drive.Get<TextBox>(f, "DEGREE2").Text = "400";
            var messages = Drive.Answering(() => Drive.Get<RadioButton>(f, "rbInches").Checked = true);
            Assert.Contains("Degree for hole 2 is invalid", messages.Single());
            // The failed check leaves the elevations in feet, unconverted.
            Assert.Equal(new[] { "1.5", "0.583" }, Elevations(f));
        }

        [Fact]
        public void AnEarlierCalculateErrorDoesNotStopALaterSwitchToInches()
        {
            using var f = Drive.NewForm();
            Drive.Hole(f, 1, "RCP", null, "0", "18");
            Drive.Hole(f, 2, "PVC", "12", "90", "7");
            // Calculate fails on hole 1's missing inner diameter before anything converts.
            Assert.Contains("Inner diameter not selected for Hole 1", Drive.Answering(() => Drive.Click(f, "btnCALCULATE")).Single());
            Drive.Get<ComboBox>(f, "idCombo1").SelectedItem = "24";
            Drive.Get<RadioButton>(f, "rbFeet").Checked = true;
            Drive.Get<RadioButton>(f, "rbInches").Checked = true;
            // Once the diameter is chosen, the earlier failure leaves nothing behind, and the
            // round trip gives the same 11 and 0.
            Assert.Equal(new[] { "11", "0" }, Elevations(f));
        }
    }
}
