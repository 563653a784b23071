/*
 * Checks the three drawing panels by painting the form into a bitmap through its own OnPaint.
 * Pixels are then tested near points worked out from the form's private layout fields: originX,
 * originY, xRun, yRise, ProRadius and the ratios. The drawings are light on black, so a point
 * counts as drawn when a pixel near it is white. ValueCacheTests checks the store that finds
 * values by their leading items.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class ViewTests
    {
        /// <summary>Paints the form's current view into a bitmap through its own OnPaint.</summary>
        static Bitmap Paint(GARLAVIO_Form f)
        {
            // The bitmap is the form's size, so form coordinates fall inside it.
            var bmp = new Bitmap(f.Width, f.Height);
            using (var g = Graphics.FromImage(bmp))
                Drive.Call(f, "OnPaint", new PaintEventArgs(g, Rectangle.Empty));
            return bmp;
        }

        /// <summary>Whether a white pixel lies within a pixel of (x, y).</summary>
        static bool White(Bitmap bmp, double x, double y)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                {
                    // GetPixel throws for a point off the bitmap, so checked points must stay one
                    // pixel inside its edge.
                    var c = bmp.GetPixel((int)Math.Round(x) + dx, (int)Math.Round(y) + dy);
                    // All three channels above 200 count as white, so near-white edge pixels still
                    // count.
                    if (c.R > 200 && c.G > 200 && c.B > 200) return true;
                }
            return false;
        }

        /// <summary>
        /// Reading the field through object and Convert works whether it is an int, float or
        /// double.
        /// </summary>
        static float F(GARLAVIO_Form f, string name) => Convert.ToSingle(Drive.Get<object>(f, name));

        [Fact]
        public void EachViewButtonSelectsItsPanelAndHighlightsItself()
        {
            using var f = PrintTests.Assembled("48", "Base 4'");
            foreach (var (button, panel) in new[] { ("ViewElevation", "ELEVATION"), ("ViewAngles", "TOP"), ("ViewInside", "INSIDE") })
            {
                Drive.Click(f, button);
                // Which_Panel prints as the panel's name: ELEVATION, TOP or INSIDE.
                Assert.Equal(panel, Drive.Get<object>(f, "Which_Panel").ToString());
                foreach (var other in new[] { "ViewInside", "ViewElevation", "ViewAngles" })
                    Assert.Equal(other == button ? Color.LightGray : Color.DimGray, Drive.Get<Button>(f, other).BackColor);
            }
        }

        [Fact]
        public void BeforeADiameterIsChosenOnlyThePanelFrameIsDrawn()
        {
            using var f = Drive.NewForm();
            using var bmp = Paint(f);
            // (511, 300) lies on the panel's frame.
            Assert.True(White(bmp, 511, 300));
            // Every seventh pixel inside the frame is checked, and all must be black.
            for (int x = 520; x < 1000; x += 7)
                for (int y = 80; y < 610; y += 7)
                    Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(x, y).ToArgb());
        }

        [Fact]
        public void TheAnglesViewDrawsEachHolesLineAtItsDegree()
        {
            using var f = PrintTests.Assembled("48", "Base 4'");
            Drive.Click(f, "ViewAngles");
            using var bmp = Paint(f);
            double r = F(f, "ProRadius") + 30, x = F(f, "xRun"), y = F(f, "yRise");
            // Hole 2 is at 120 degrees, drawn mirrored at 240; nothing is at 240 degrees (drawn at 120).
            Func<double, bool> at = a => White(bmp, x + Math.Sin(a * Math.PI / 180) * r, y + Math.Cos(a * Math.PI / 180) * r);
            Assert.True(at(240));
            Assert.True(at(0));
            Assert.False(at(120));
        }

        [Fact]
        public void TheElevationViewStandsAsTallAsTheStack()
        {
            Func<string[], int> top = stack =>
            {
                using var f = PrintTests.Assembled("48", stack);
                Drive.Click(f, "ViewElevation");
                using var bmp = Paint(f);
                // Scans down from y 90 for the first white pixel in columns 620 to 659, which is
                // the top of the drawn structure.
                return Enumerable.Range(90, f.Height - 200).First(y => Enumerable.Range(620, 40).Any(x => White(bmp, x, y)));
            };
            int baseOnly = top(new[] { "Base 4'" }), withRiser = top(new[] { "Base 4'", "Riser 3'" });
            // Screen y grows downward, so the taller stack's top has the smaller y.
            Assert.True(withRiser < baseOnly - 20, baseOnly + " " + withRiser);
        }

        [Fact]
        public void TheInsideViewDrawsAHoleAtItsDegreeAndElevation()
        {
            using var f = PrintTests.Assembled("48", "Base 4'");
            Drive.Click(f, "ViewInside");
            using var bmp = Paint(f);
            float ratio = F(f, "frRatio"), x0 = F(f, "originX"), y0 = F(f, "originY"), d = F(f, "runDiameter");
            // Hole 2: 16" at 120 degrees, 30" up; its outline's top is at 30 + 16.
            double x = x0 + d * ratio * Math.PI / 360 * 120;
            Assert.True(White(bmp, x, y0 - 46 * ratio));
            // 60" lies above the hole, where nothing is drawn.
            Assert.False(White(bmp, x, y0 - 60 * ratio));
        }

        [Fact]
        public void DraggingOnTheInsideViewMeasuresTheDistanceAtTheDrawingsScale()
        {
            using var f = PrintTests.Assembled("48", "Base 4'");
            var label = Drive.Get<Label>(f, "MouseDistance");
            Drive.Click(f, "ViewInside");
            // The drag runs from (600, 300) to (630, 340): 30 across and 40 down make 50 pixels,
            // which are divided by mRatio and rounded to two places.
            Drive.Call(f, "MouseDownXY", f, new MouseEventArgs(MouseButtons.Left, 1, 600, 300, 0));
            Drive.Call(f, "MouseMoveXY", f, new MouseEventArgs(MouseButtons.Left, 0, 630, 340, 0));
            Drive.Call(f, "MouseUpXY", f, new MouseEventArgs(MouseButtons.Left, 1, 630, 340, 0));
            Assert.True(label.Visible);
            Assert.Equal("DISTANCE = " + Math.Round(50 / F(f, "mRatio"), 2) + "\"", label.Text);

            // On the elevation and angles views the same drag measures nothing; the label is
            // cleared first so leftover text cannot pass the check.
            foreach (var view in new[] { "ViewElevation", "ViewAngles" })
            {
                Drive.Click(f, view);
                label.Text = "";
                Drive.Call(f, "MouseDownXY", f, new MouseEventArgs(MouseButtons.Left, 1, 600, 300, 0));
                Drive.Call(f, "MouseMoveXY", f, new MouseEventArgs(MouseButtons.Left, 0, 630, 340, 0));
                Assert.False(label.Visible);
                Assert.Equal("", label.Text);
            }
        }
    }

    public class ValueCacheTests
    {
        [Fact]
        public void StoredValuesAreFoundByTheirLeadingItemsAndRemovedByAnyOtherFunction()
        {
            var type = typeof(GARLAVIO_Form).Assembly.GetType("DRAVOLIX.ValueCache");
            // The constructor is non-public, so Activator is told to allow it.
            var cache = Activator.CreateInstance(type, true);
            Func<string, object[], object> resolve = (fn, key) => type.GetMethod("ResolveValue").Invoke(cache, new object[] { fn, key });
            ((System.Collections.ArrayList)typeof(GARLAVIO_Form).Assembly.GetType("DRAVOLIX.GlobalSettings").GetField("oval").GetValue(null)).Clear();

            // Adding returns an empty string.
            Assert.Equal("", resolve("add", new object[] { "A", "B", 5 }));
            resolve("add", new object[] { "A", "B", 6 });
            // The lookup matches on the leading items A and B; the first value stored, 5, comes
            // back as text rather than the later 6.
            Assert.Equal("5", resolve("get", new object[] { "A", "B" }));
            // A key with no match also gives an empty string.
            Assert.Equal("", resolve("get", new object[] { "A", "C" }));
            resolve("remove", new object[] { "A", "B" });
            Assert.Equal("", resolve("get", new object[] { "A", "B" }));
        }
    }
}
