/*
 * Runs the program's entry point on the test thread and steers it with a UI timer. The welcome
 * screen is answered by pressing Continue. The main window's title, first hole type and printer
 * list are then read, and the window is closed so Main returns.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DRAVOLIX.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainShowsTheWelcomeScreenThenTheMainWindowAfterContinue()
        {
            string welcomeTitle = null, mainTitle = null, hole1 = null;
            bool mainOpenWithWelcome = false;
            List<string> printers = null;
            // Forms left open by earlier tests are set aside, so only the window Main creates
            // counts.
            var earlier = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var welcome = Application.OpenForms.OfType<Welcome_Form>().FirstOrDefault();
                var main = Application.OpenForms.OfType<GARLAVIO_Form>().Except(earlier).FirstOrDefault();
                if (welcome != null)
                {
                    // Records whether the main window was ever open while the welcome screen was
                    // still up.
                    mainOpenWithWelcome |= main != null;
                    welcomeTitle = Drive.Get<Label>(welcome, "lblTitle").Text;
                    Drive.Get<Button>(welcome, "btnCONTINUE").PerformClick();
                }
                else if (main != null)
                {
                    // Stopped before closing, so no later tick sees a half-closed window.
                    timer.Stop();
                    mainTitle = main.Text;
                    hole1 = Drive.Get<ComboBox>(main, "PIPETYPE1").Text;
                    printers = Drive.Get<ComboBox>(main, "ChosenPrinter").Items.Cast<string>().ToList();
                    // Closing the main window ends Main's message loop.
                    main.Close();
                }
            };
            timer.Start();
            // Main is static and non-public and is found by name; the call blocks until the main
            // window closes.
            typeof(GARLAVIO_Form).Assembly.GetType("DRAVOLIX.Program").GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).Invoke(null, null);
            timer.Dispose();

            Assert.Equal("DRAVOLIX Size-It - Expires 01/31/2118", welcomeTitle);
            Assert.False(mainOpenWithWelcome);
            Assert.Equal("Contoso Precast - DRAVOLIX Size-It - Expires 01/31/2118", mainTitle);
            Assert.Equal("No Hole", hole1);
            // The printer box lists the installed printers in their own order.
            Assert.Equal(PrinterSettings.InstalledPrinters.Cast<string>(), printers);
        }
    }
}
