/*
 * Enables visual styles, shows the welcome form modally, then runs the main form.
 */
using System;
using System.Windows.Forms;
namespace DRAVOLIX {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Welcome_Form().ShowDialog();
            Application.Run(new GARLAVIO_Form());
        }
    }
}
