/*
 * Gives the tests reflective access to the form's private fields, handlers and methods. It also
 * builds a shown form, fills hole rows, and answers message boxes by closing them from a timer.
 * Tests run one at a time because forms share static state such as the parts table, and the
 * message box sweep scans every open form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DRAVOLIX.Tests
{
    /// <summary>Reaches the forms' private members as their own handlers do, and answers message boxes.</summary>
    static class Drive
    {
        /// <summary>
        /// Covers instance and static, public and private members, so one lookup serves fields,
        /// handlers and static lists.
        /// </summary>
        const BindingFlags BF = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The field must exist under exactly this name; for a missing one GetField returns null
        /// and the call fails.
        /// </summary>
        public static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, BF).GetValue(o);

        public static object Call(object o, string name, params object[] args)
        {
            // The reflective wrapper is stripped so a test sees the method's own exception with
            // its original stack; the bare throw after it is never reached.
            try { return o.GetType().GetMethod(name, BF).Invoke(o, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static GARLAVIO_Form NewForm()
        {
            var f = new GARLAVIO_Form();
            // Show runs the form's load handling, and DoEvents lets queued messages finish before
            // a test reads controls.
            f.Show();
            Application.DoEvents();
            return f;
        }

        /// <summary>Fills screen row n as a user would: pipe type, then inner diameter, degree, elevation and hole size.</summary>
        public static void Hole(GARLAVIO_Form f, int n, string type, string id, string degree, string elevation, string holeSize = null)
        {
            // The pipe type goes first because choosing it loads the inner diameter list that the
            // next line picks from.
            Get<ComboBox>(f, "PIPETYPE" + n).SelectedItem = type;
            if (id != null) Get<ComboBox>(f, "idCombo" + n).SelectedItem = id;
            Get<TextBox>(f, "DEGREE" + n).Text = degree;
            Get<TextBox>(f, "ELEVATION" + n).Text = elevation;
            if (holeSize != null) Get<TextBox>(f, "HOLESIZE" + n).Text = holeSize;
        }

        public static void Click(GARLAVIO_Form f, string button) => Call(f, button + "_Click", f, EventArgs.Empty);

        /// <summary>Runs act, closing every message box it opens; returns the boxes' texts.</summary>
        public static List<string> Answering(Action act)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 100 };
            // A Windows Forms timer ticks on the UI thread, and a modal message box keeps pumping
            // messages, so this runs while act is blocked inside the box.
            timer.Tick += (s, e) =>
            {
                // The list is copied first because closing a box changes Application.OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Every string field of the box is joined, so tests match the message with
                    // Contains.
                    texts.Add(string.Join("|", box.GetType().GetFields(BF).Where(fi => fi.FieldType == typeof(string)).Select(fi => fi.GetValue(box))));
                    box.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Calculates, presses the select button of the diameter's row and picks the stack's parts in the Assemble boxes.</summary>
        public static void Choose(GARLAVIO_Form f, string diameter, params string[] stack)
        {
            Click(f, "btnCALCULATE");
            var grid = Get<DataGridView>(f, "distancesGrid");
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[1].Value.ToString() == "Ø" + diameter);
            // The current cell is set to the button column first, as a real click would leave it.
            grid.CurrentCell = row.Cells[0];
            Call(f, "distancesGrid_CellContentClick", grid, new DataGridViewCellEventArgs(0, row.Index));
            // Boxes are set in order because each choice fills the next box's list.
            for (int i = 0; i < stack.Length; i++)
                Get<ComboBox>(f, "assembleCombo" + i).SelectedItem = stack[i];
        }

        /// <summary>
        /// Fails if the cell holds no value.
        /// </summary>
        public static string Cell(DataGridView grid, int row, int col) => grid.Rows[row].Cells[col].Value.ToString();
    }
}
