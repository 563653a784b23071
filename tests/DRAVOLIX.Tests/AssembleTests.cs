/*
 * Checks the Assemble boxes that build the structure from parts once a diameter is chosen. Each
 * box's list follows from the part picked in the box below it, and the chosen parts are read back
 * from the form's private Parts list. Leaving a hole input undoes the whole stack. Forms come from
 * PrintTests.Assembled, which enters two holes, calculates and selects a diameter, so every test
 * starts with the grid shown.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class AssembleTests
    {
        /// <summary>
        /// Boxes are numbered from 0, the base, up to 7, the eighth part.
        /// </summary>
        static ComboBox Box(GARLAVIO_Form f, int n) => Drive.Get<ComboBox>(f, "assembleCombo" + n);

        static string[] Items(GARLAVIO_Form f, int n) => Box(f, n).Items.Cast<string>().ToArray();

        /// <summary>
        /// Each stacked part holds its label in P_DESC, so this gives the stack bottom first, in
        /// the order the parts were chosen.
        /// </summary>
        static string[] Stack(GARLAVIO_Form f) => Drive.Get<ArrayList>(f, "Parts").Cast<object>().Select(p => Drive.Get<string>(p, "P_DESC")).ToArray();

        [Fact]
        public void TheSelectButtonListsTheDiametersBasesWithBase4ChosenFor48()
        {
            // No parts are passed, so the base seen here is the one the select button preselects
            // and stacks by itself.
            using var f = PrintTests.Assembled("48");
            Assert.Equal(new[] { "Base 2'", "Base 2.5'", "Base 3'", "Base 3.5'", "Base 4'", "Base 4.5'", "Base 5'", "Base 5.5'", "Base 6'" }, Items(f, 0));
            Assert.Equal("Base 4'", Box(f, 0).Text);
            Assert.True(Drive.Get<Button>(f, "btnPRINT").Enabled);
            Assert.Equal(new[] { "Base 4'" }, Stack(f));
        }

        [Fact]
        public void EachChosenPartDecidesTheNextBoxsList()
        {
            using var f = PrintTests.Assembled("60");
            Assert.Equal("Base 5.5'", Box(f, 0).Text);
            Assert.Equal(new[] { "None", "Riser 1'", "Riser 1.5'", "Riser 2'", "Riser 2.5'", "Riser 3'", "Riser 3.5'", "Riser 4'", "Riser 4.5'", "Riser 5'", "Reducer", "RDSQ", "Pedestal Top", "Flat Top" }, Items(f, 1));

            // A riser leaves the list unchanged, so any number of risers can follow one another.
            Box(f, 1).SelectedItem = "Riser 2'";
            Assert.Equal(Items(f, 1), Items(f, 2));

            // After the reducer the list narrows and cones appear.
            Box(f, 2).SelectedItem = "Reducer";
            Assert.Equal(new[] { "None", "Riser 1'", "Riser 1.5'", "Riser 2'", "Riser 3'", "Riser 4'", "RDSQ", "Pedestal Top", "Flat Top", "ConCone Hole 2'", "ConCone Ring 2.5'", "ConCone Hole 3'", "EccCone Hole 2'", "EccCone Hole 3'", "EccCone Ring 3.5'" }, Items(f, 3));

            Box(f, 3).SelectedItem = "RDSQ";
            Assert.Equal(new[] { "None", "Pedestal Top" }, Items(f, 4));

            // Once the stack is closed, the next box keeps only None and is hidden.
            Box(f, 4).SelectedItem = "Pedestal Top";
            Assert.Equal(new[] { "None" }, Items(f, 5));
            Assert.False(Box(f, 5).Visible);
            Assert.Equal(new[] { "Base 5.5'", "Riser 2'", "Reducer", "RDSQ", "Pedestal Top" }, Stack(f));

            // Changing an earlier box rebuilds the box above it from the new part.
            Box(f, 2).SelectedItem = "Riser 3'";
            Assert.Equal(Items(f, 1), Items(f, 3));
        }

        [Fact]
        public void NoneAndConesEndTheStack()
        {
            // A cone is the last part: the box above it offers only None.
            using var f = PrintTests.Assembled("48", "Base 4'", "Riser 2'", "ConCone Hole 2'");
            Assert.Equal(new[] { "None" }, Items(f, 3));
            Assert.False(Box(f, 3).Visible);
            Assert.Equal(new[] { "Base 4'", "Riser 2'", "ConCone Hole 2'" }, Stack(f));

            // Choosing None low in the stack resets and hides the next box and drops every part
            // above the base from the stack.
            Box(f, 1).SelectedItem = "None";
            Assert.Equal("None", Box(f, 2).Text);
            Assert.False(Box(f, 2).Visible);
            Assert.Equal(new[] { "Base 4'" }, Stack(f));
        }

        [Fact]
        public void EachHoleIsPlacedBelowInOrAboveTheReducerByTheStackedHeights()
        {
            using var f = Drive.NewForm();
            Drive.Hole(f, 1, "RCP", "24", "0", "10");
            Drive.Hole(f, 2, "RCP", "24", "90", "80");
            Drive.Hole(f, 3, "PVC", "12", "180", "90");
            // Base 66" is below; the reducer counts 12 + 4.25, so holes up to 82.25 start in it; the
            // 24" riser above reaches 106.25, which the third hole's top (90 + 16) stays under.
            Drive.Choose(f, "60", "Base 5.5'", "Reducer", "Riser 2'");
            // The holes are entered in degree order, so the POSITION rows line up with holes 1 to
            // 3.
            Assert.Equal(new[] { "Below", "Reducer", "Above" }, Drive.Get<DataTable>(f, "dtPIPEROWS").Rows.Cast<DataRow>().Select(r => r["POSITION"].ToString()));
        }

        [Fact]
        public void LeavingAHoleInputHidesTheGridAndEmptiesTheAssembleBoxesButLeavingTheNamesDoesNot()
        {
            using var f = PrintTests.Assembled("48", "Base 4'", "Riser 2'");
            var grid = Drive.Get<DataGridView>(f, "distancesGrid");
            // The customer, job and structure names do not feed the calculation, so leaving them
            // keeps the grid and the stack.
            foreach (var name in new[] { "CUSTOMER", "JOB", "STRUCTURE" })
                Drive.Call(f, "OnInputLostFocus", Drive.Get<TextBox>(f, name), EventArgs.Empty);
            Assert.True(grid.Visible);
            Assert.Equal(2, Stack(f).Length);
            Assert.Equal("Riser 2'", Box(f, 1).Text);

            // An elevation does feed it, so leaving one drops the result: the print button is
            // disabled and all eight boxes are emptied and hidden.
            Drive.Call(f, "OnInputLostFocus", Drive.Get<TextBox>(f, "ELEVATION2"), EventArgs.Empty);
            Assert.False(grid.Visible);
            Assert.False(Drive.Get<Button>(f, "btnPRINT").Enabled);
            for (int n = 0; n < 8; n++)
            {
                Assert.Empty(Items(f, n));
                Assert.False(Box(f, n).Visible);
            }
        }
    }
}
