/*
 * Checks both printed outputs. The full sheet is sent to a PDF printer and read back as text, and
 * the print drawing is made on an 850 by 1100 bitmap, after which its scale ratio is read.
 * Assembled here is the shared setup used by the other test classes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class PrintTests
    {
        /// <summary>Enters two holes, then calculates, chooses the diameter and stacks the given parts.</summary>
        internal static GARLAVIO_Form Assembled(string diameter, params string[] stack)
        {
            var f = Drive.NewForm();
            // Two holes: a 24" RCP at 0 degrees and 10" up, and a 12" PVC at 120 degrees and 30"
            // up.
            Drive.Hole(f, 1, "RCP", "24", "0", "10");
            Drive.Hole(f, 2, "PVC", "12", "120", "30");
            Drive.Choose(f, diameter, stack);
            return f;
        }

        [Fact]
        public void PrintWritesTheSheetWithNamesPartsAndHolesToThePdfPrinter()
        {
            using var f = Assembled("48", "Base 4'", "Riser 3'", "Flat Top");
            Drive.Get<TextBox>(f, "CUSTOMER").Text = "Acme Builders";
            Drive.Get<TextBox>(f, "JOB").Text = "North Main";
            Drive.Get<TextBox>(f, "STRUCTURE").Text = "MH-7";
            Drive.Get<ComboBox>(f, "ChosenPrinter").SelectedItem = "PDF";
            // The PDF printer writes into HOME/PDF, so the test waits for a new file there.
            var folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(folder);
            // Set one second back so a file stamped within the same second still counts as new.
            var start = DateTime.UtcNow.AddSeconds(-1);

            Drive.Click(f, "btnPRINT");

            string pdf = null;
            // Polls every half second for up to 30 seconds.
            for (int i = 0; i < 60 && pdf == null; i++)
            {
                Thread.Sleep(500);
                pdf = Directory.GetFiles(folder, "*.pdf").FirstOrDefault(file => File.GetLastWriteTimeUtc(file) > start);
            }
            Assert.NotNull(pdf);
            // Gives the printer time to finish writing the file it found.
            Thread.Sleep(1000);
            // The PDF is turned into text that keeps its layout and is read from standard output.
            var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // Heights print in feet: the Flat Top, stacked with a height of 8, shows as 8 / 12 =
            // 0.67'.
            foreach (var s in new[] { "Customer: Acme Builders", "Job Name: North Main", "Structure Name: MH-7", "Invert 1", "Invert 2", "Base 4'", "4.00'", "Riser 3'", "3.00'", "Flat Top", "0.67'" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void ThePrintedInsideViewBelowTheReducerIsScaledToTheChosenDiameter()
        {
            using var f = Assembled("60", "Base 5.5'", "Reducer", "Riser 2'");
            using (var bmp = new System.Drawing.Bitmap(850, 1100))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
                Drive.Call(f, "GeneratePrt_Full", g);
            // The print scale fits the unrolled wall of the chosen diameter into 30 * pi units: 30 / 60 * pi.
            Assert.Equal(Math.PI / 2, Drive.Get<float>(f, "mRatio"), 3);
        }
    }
}
