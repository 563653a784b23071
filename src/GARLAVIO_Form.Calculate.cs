/*
 * Validates up to eight hole input rows, sorts them by degree, elevation and hole size, writes
 * them back in that order, and fills distancesGrid with one cut length per pair of neighbouring
 * holes for each selected dmhTable row. The rows pass through the shared dtPIPEROWS table:
 * CHECK_ROW validates every row, ADD_ROW copies rows into the table, and POPULATE_ROW copies them
 * back out. The form fields ErrorFound, SuppressEvents1 and SuppressEvents2 are shared state:
 * ErrorFound carries a failed check back to the caller, and SuppressEvents2 decides whether
 * ADD_ROW blanks the inputs it has read. Focus handlers shade the active input and call
 * Reset_Distances, and rbELEVATION switches the eight elevation fields between inches above the
 * lowest hole and those values divided by twelve.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace DRAVOLIX
{
    public partial class GARLAVIO_Form : Form
    {
        /// <summary>
        /// Runs in three passes over the eight rows: validate all, sort through dtPIPEROWS and
        /// write back compacted, then rebuild the table from the written rows and compute the grid.
        /// Every exit, early or not, goes through END so both suppress flags end up false.
        /// </summary>
        void btnCALCULATE_Click(object sender, EventArgs e)
        {
            // Row 1 is never empty after a successful run, so a first row of "No Hole" means there
            // is nothing to sort or measure; the grid and inputs are left as they are.
            if (PIPETYPE1.Text == "No Hole")
            {
                goto END;
            }
            
            // This is set while the input rows are checked and blanked, and cleared again before
            // they are refilled, so each refilled row gets its own pipe type's list and inputs.
            SuppressEvents1 = true;

            // Cleared here because CHECK_ROW only ever sets it, and a value left from an earlier
            // run would stop this one.
            ErrorFound = false;
            
            // Every row is checked before any is copied, because ADD_ROW below blanks the inputs
            // it reads; an error part way through the copying would otherwise leave some rows
            // already cleared.
            CHECK_ROW(1, PIPETYPE1, idCombo1, DEGREE1, ELEVATION1, HOLESIZE1, SHOLESIZE1);
            if (ErrorFound)
                goto END;
            
            CHECK_ROW(2, PIPETYPE2, idCombo2, DEGREE2, ELEVATION2, HOLESIZE2, SHOLESIZE2);
            if (ErrorFound)
                goto END;
            
            CHECK_ROW(3, PIPETYPE3, idCombo3, DEGREE3, ELEVATION3, HOLESIZE3, SHOLESIZE3);
            if (ErrorFound)
                goto END;
            
            CHECK_ROW(4, PIPETYPE4, idCombo4, DEGREE4, ELEVATION4, HOLESIZE4, SHOLESIZE4);
            if (ErrorFound)
                goto END;

            CHECK_ROW(5, PIPETYPE5, idCombo5, DEGREE5, ELEVATION5, HOLESIZE5, SHOLESIZE5);
            if (ErrorFound)
                goto END;

            CHECK_ROW(6, PIPETYPE6, idCombo6, DEGREE6, ELEVATION6, HOLESIZE6, SHOLESIZE6);
            if (ErrorFound)
                goto END;
            
            CHECK_ROW(7, PIPETYPE7, idCombo7, DEGREE7, ELEVATION7, HOLESIZE7, SHOLESIZE7);
            if (ErrorFound)
                goto END;
            
            CHECK_ROW(8, PIPETYPE8, idCombo8, DEGREE8, ELEVATION8, HOLESIZE8, SHOLESIZE8);
            if (ErrorFound)
                goto END;
                        
            // With SuppressEvents2 false, each ADD_ROW call stores its row (unless it is "No
            // Hole") under its input position as HOLENUM and then blanks that row, setting it to
            // "No Hole". DEGREE is not blanked.
            dtPIPEROWS.Rows.Clear();

            ADD_ROW(1, PIPETYPE1, idCombo1, DEGREE1, ELEVATION1, HOLESIZE1, SHOLESIZE1);
            ADD_ROW(2, PIPETYPE2, idCombo2, DEGREE2, ELEVATION2, HOLESIZE2, SHOLESIZE2);
            ADD_ROW(3, PIPETYPE3, idCombo3, DEGREE3, ELEVATION3, HOLESIZE3, SHOLESIZE3);
            ADD_ROW(4, PIPETYPE4, idCombo4, DEGREE4, ELEVATION4, HOLESIZE4, SHOLESIZE4);
            ADD_ROW(5, PIPETYPE5, idCombo5, DEGREE5, ELEVATION5, HOLESIZE5, SHOLESIZE5);
            ADD_ROW(6, PIPETYPE6, idCombo6, DEGREE6, ELEVATION6, HOLESIZE6, SHOLESIZE6);
            ADD_ROW(7, PIPETYPE7, idCombo7, DEGREE7, ELEVATION7, HOLESIZE7, SHOLESIZE7);
            ADD_ROW(8, PIPETYPE8, idCombo8, DEGREE8, ELEVATION8, HOLESIZE8, SHOLESIZE8);
            
            // HOLENUM here counts output positions: the first sorted hole goes to input row 1, the
            // second to row 2, and so on. Rows past the number of holes keep the "No Hole" left by
            // ADD_ROW.
            int HOLENUM = 0;
            SuppressEvents1 = false;

            // Ties in degree are broken by elevation, then by hole size. Example: holes 1, 2 and 3
            // at 180, 0 and 90 degrees come out as 2, 3, 1, so input row 1 receives hole 2's
            // values, row 2 hole 3's and row 3 hole 1's. A "No Hole" gap is closed up the same
            // way.
            foreach (DataRow ROW in dtPIPEROWS.Select("", "DEGREE ASC, ELEVATION ASC, HOLESIZE ASC"))
            {
                // At most eight rows reach this loop, since ADD_ROW adds at most one per input
                // row, so cases 0 to 7 cover every pass.
                switch (HOLENUM)
                {
                    case 0:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE1, idCombo1, DEGREE1, ELEVATION1, HOLESIZE1, SHOLESIZE1);
                        break;
                    case 1:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE2, idCombo2, DEGREE2, ELEVATION2, HOLESIZE2, SHOLESIZE2);
                        break;
                    case 2:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE3, idCombo3, DEGREE3, ELEVATION3, HOLESIZE3, SHOLESIZE3);
                        break;
                    case 3:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE4, idCombo4, DEGREE4, ELEVATION4, HOLESIZE4, SHOLESIZE4);
                        break;
                    case 4:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE5, idCombo5, DEGREE5, ELEVATION5, HOLESIZE5, SHOLESIZE5);
                        break;
                    case 5:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE6, idCombo6, DEGREE6, ELEVATION6, HOLESIZE6, SHOLESIZE6);
                        break;
                    case 6:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE7, idCombo7, DEGREE7, ELEVATION7, HOLESIZE7, SHOLESIZE7);
                        break;
                    case 7:
                        POPULATE_ROW(int.Parse(ROW["HOLENUM"].ToString()), PIPETYPE8, idCombo8, DEGREE8, ELEVATION8, HOLESIZE8, SHOLESIZE8);
                        break;
                }

                HOLENUM += 1;
            }
            // The refilled rows took the focus; it goes back to the button so that leaving a hole
            // input does not hide the grid shown below.
            btnCALCULATE.Focus();
        
            // The table is rebuilt from the rows just written, so hole numbers now follow the
            // sorted order and run 1 to n without gaps.
            dtPIPEROWS.Rows.Clear();
            
            // Set before this second ADD_ROW pass so the sorted inputs are read into the table but
            // not blanked.
            SuppressEvents2 = true;

            ADD_ROW(1, PIPETYPE1, idCombo1, DEGREE1, ELEVATION1, HOLESIZE1, SHOLESIZE1);
            ADD_ROW(2, PIPETYPE2, idCombo2, DEGREE2, ELEVATION2, HOLESIZE2, SHOLESIZE2);
            ADD_ROW(3, PIPETYPE3, idCombo3, DEGREE3, ELEVATION3, HOLESIZE3, SHOLESIZE3);
            ADD_ROW(4, PIPETYPE4, idCombo4, DEGREE4, ELEVATION4, HOLESIZE4, SHOLESIZE4);
            ADD_ROW(5, PIPETYPE5, idCombo5, DEGREE5, ELEVATION5, HOLESIZE5, SHOLESIZE5);
            ADD_ROW(6, PIPETYPE6, idCombo6, DEGREE6, ELEVATION6, HOLESIZE6, SHOLESIZE6);
            ADD_ROW(7, PIPETYPE7, idCombo7, DEGREE7, ELEVATION7, HOLESIZE7, SHOLESIZE7);
            ADD_ROW(8, PIPETYPE8, idCombo8, DEGREE8, ELEVATION8, HOLESIZE8, SHOLESIZE8);

            // The largest hole size among the holes picks which dmhTable rows are offered below.
            // The value is turned back into text for that filter.
            double HOLESIZE_MAX = Double.Parse(dtPIPEROWS.Compute("MAX(HOLESIZE)", "PIPETYPE <> 'No Hole'").ToString());
            
            distancesGrid.Columns.Clear();
            
            // Because the rows were compacted, the highest hole number equals the number of holes.
            // Compute returns an object, so it goes through text and Double.Parse before the cast.
            int HOLECOUNT = (int) Double.Parse(dtPIPEROWS.Compute("MAX(HOLENUM)", "PIPETYPE <> 'No Hole'").ToString());

            // Column 0 holds the SelectChar button and column 1 the diameter label; the distance
            // columns follow from index 2.
            distancesGrid.Columns.Add(new DataGridViewButtonColumn());
            distancesGrid.Columns[0].HeaderText = "";

            distancesGrid.Columns.Add(new DataGridViewTextBoxColumn());
            distancesGrid.Columns[1].HeaderText = DiameterChar + "ID";

            new FunctionsDGV().getDGV(distancesGrid);

            // Adds "1 to 2" up to "n to n+1"; the last one is then replaced by a column that
            // closes the circle back to hole 1.
            for (int i = 0; i <= HOLECOUNT - 1; ++i)
            {
                distancesGrid.Columns.Add((i + 1).ToString(), (i + 1).ToString() + " to " + (i + 2).ToString());
            }

            // Example with 3 holes: "1 to 2", "2 to 3", "3 to 4" become "1 to 2", "2 to 3", "3 to
            // 1". With one hole the only column is "1 to 1".
            distancesGrid.Columns.RemoveAt(distancesGrid.Columns.Count - 1);
            distancesGrid.Columns.Add(HOLECOUNT.ToString(), HOLECOUNT.ToString() + " to 1");
            
            // Only dmhTable rows whose HOLESIZE_MAX is at least the largest hole are listed,
            // smallest DMH first; each becomes one grid row whose cells match the columns built
            // above.
            foreach (DataRow ROW in dmhTable.Select("HOLESIZE_MAX >= " + HOLESIZE_MAX.ToString(), "DMH ASC"))
            {
                switch (HOLECOUNT)
                {
                    // With one hole the span runs from its degree to the same degree plus 360, a
                    // full turn back to itself.
                    case 1:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION1.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    // Each cell measures from hole k to hole k+1. The last cell goes from hole n
                    // to hole 1 with 360 added to hole 1's degree, so the end angle stays past the
                    // start. Example: hole 2 at 270 and hole 1 at 30 are passed as 270 and 390, a
                    // 120 degree span.
                    case 2:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION2.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    case 3:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE3.Text), double.Parse(ELEVATION2.Text), double.Parse(ELEVATION3.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE3.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE3.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION3.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE3.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    case 4:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE3.Text), double.Parse(ELEVATION2.Text), double.Parse(ELEVATION3.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE3.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE3.Text), double.Parse(DEGREE4.Text), double.Parse(ELEVATION3.Text), double.Parse(ELEVATION4.Text), double.Parse(HOLESIZE3.Text), double.Parse(HOLESIZE4.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE4.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION4.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE4.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    case 5:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE3.Text), double.Parse(ELEVATION2.Text), double.Parse(ELEVATION3.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE3.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE3.Text), double.Parse(DEGREE4.Text), double.Parse(ELEVATION3.Text), double.Parse(ELEVATION4.Text), double.Parse(HOLESIZE3.Text), double.Parse(HOLESIZE4.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE4.Text), double.Parse(DEGREE5.Text), double.Parse(ELEVATION4.Text), double.Parse(ELEVATION5.Text), double.Parse(HOLESIZE4.Text), double.Parse(HOLESIZE5.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE5.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION5.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE5.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    case 6:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE3.Text), double.Parse(ELEVATION2.Text), double.Parse(ELEVATION3.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE3.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE3.Text), double.Parse(DEGREE4.Text), double.Parse(ELEVATION3.Text), double.Parse(ELEVATION4.Text), double.Parse(HOLESIZE3.Text), double.Parse(HOLESIZE4.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE4.Text), double.Parse(DEGREE5.Text), double.Parse(ELEVATION4.Text), double.Parse(ELEVATION5.Text), double.Parse(HOLESIZE4.Text), double.Parse(HOLESIZE5.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE5.Text), double.Parse(DEGREE6.Text), double.Parse(ELEVATION5.Text), double.Parse(ELEVATION6.Text), double.Parse(HOLESIZE5.Text), double.Parse(HOLESIZE6.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE6.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION6.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE6.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    case 7:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE3.Text), double.Parse(ELEVATION2.Text), double.Parse(ELEVATION3.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE3.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE3.Text), double.Parse(DEGREE4.Text), double.Parse(ELEVATION3.Text), double.Parse(ELEVATION4.Text), double.Parse(HOLESIZE3.Text), double.Parse(HOLESIZE4.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE4.Text), double.Parse(DEGREE5.Text), double.Parse(ELEVATION4.Text), double.Parse(ELEVATION5.Text), double.Parse(HOLESIZE4.Text), double.Parse(HOLESIZE5.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE5.Text), double.Parse(DEGREE6.Text), double.Parse(ELEVATION5.Text), double.Parse(ELEVATION6.Text), double.Parse(HOLESIZE5.Text), double.Parse(HOLESIZE6.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE6.Text), double.Parse(DEGREE7.Text), double.Parse(ELEVATION6.Text), double.Parse(ELEVATION7.Text), double.Parse(HOLESIZE6.Text), double.Parse(HOLESIZE7.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE7.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION7.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE7.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                    case 8:
                        distancesGrid.Rows.Add(SelectChar,
                                      DiameterChar + ROW[0].ToString(),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE1.Text), double.Parse(DEGREE2.Text), double.Parse(ELEVATION1.Text), double.Parse(ELEVATION2.Text), double.Parse(HOLESIZE1.Text), double.Parse(HOLESIZE2.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE2.Text), double.Parse(DEGREE3.Text), double.Parse(ELEVATION2.Text), double.Parse(ELEVATION3.Text), double.Parse(HOLESIZE2.Text), double.Parse(HOLESIZE3.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE3.Text), double.Parse(DEGREE4.Text), double.Parse(ELEVATION3.Text), double.Parse(ELEVATION4.Text), double.Parse(HOLESIZE3.Text), double.Parse(HOLESIZE4.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE4.Text), double.Parse(DEGREE5.Text), double.Parse(ELEVATION4.Text), double.Parse(ELEVATION5.Text), double.Parse(HOLESIZE4.Text), double.Parse(HOLESIZE5.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE5.Text), double.Parse(DEGREE6.Text), double.Parse(ELEVATION5.Text), double.Parse(ELEVATION6.Text), double.Parse(HOLESIZE5.Text), double.Parse(HOLESIZE6.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE6.Text), double.Parse(DEGREE7.Text), double.Parse(ELEVATION6.Text), double.Parse(ELEVATION7.Text), double.Parse(HOLESIZE6.Text), double.Parse(HOLESIZE7.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE7.Text), double.Parse(DEGREE8.Text), double.Parse(ELEVATION7.Text), double.Parse(ELEVATION8.Text), double.Parse(HOLESIZE7.Text), double.Parse(HOLESIZE8.Text)),
                                      CalculateCutLength(double.Parse(ROW["DMH"].ToString()), double.Parse(DEGREE8.Text), double.Parse(DEGREE1.Text) + 360, double.Parse(ELEVATION8.Text), double.Parse(ELEVATION1.Text), double.Parse(HOLESIZE8.Text), double.Parse(HOLESIZE1.Text)));
                        break;
                }
            }

            // Styles every column the same way, then shades short or unreadable distance cells in
            // it.
            for (int i = 0; i < distancesGrid.Columns.Count; i++)
            {
                distancesGrid.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                distancesGrid.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

                distancesGrid.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                for (int j = 0; j < distancesGrid.Rows.Count; j++)
                {
                    // The select button and the diameter label are skipped, since they hold text
                    // and not distances.
                    if (distancesGrid.Rows[j].Cells[i].Value.ToString().Contains(DiameterChar) == false && distancesGrid.Rows[j].Cells[i].Value.ToString().Contains(SelectChar) == false)
                    {
                        try
                        {
                            // A distance below 6 is shown grey on white; for example 5.75 is
                            // shaded and 6 is not.
                            if (double.Parse(distancesGrid.Rows[j].Cells[i].Value.ToString()) < 6)
                            {
                                distancesGrid.Rows[j].Cells[i].Style.BackColor = Color.DimGray;
                                distancesGrid.Rows[j].Cells[i].Style.ForeColor = Color.White;
                            }
                        }
                        catch
                        {
                            // A value that does not parse as a number is shaded the same way as a
                            // short distance.
                            distancesGrid.Rows[j].Cells[i].Style.BackColor = Color.DimGray;
                            distancesGrid.Rows[j].Cells[i].Style.ForeColor = Color.White;
                        }
                    }

                    // Column 0 always ends up white with black text, whatever was set on it above.
                    if (i == 0)
                    {
                        distancesGrid.Rows[j].Cells[i].Style.BackColor = Color.White;
                        distancesGrid.Rows[j].Cells[i].Style.ForeColor = Color.Black;
                    }
                }
            }

            // GlobalSettings.oval is emptied each time a new grid has been built.
            GlobalSettings.oval.Clear();
            
            distancesGrid.Visible = true;

            // Reached from every early exit and from the normal end, so both flags are cleared in
            // each case.
            END:
            
            SuppressEvents1 = false;
            
            SuppressEvents2 = false;
        }

        /// <summary>
        /// Checks one input row and reports only through ErrorFound, which it sets and never
        /// clears; on a failure it shows a message and focuses the bad field. Every inner check
        /// that fails throws, and the outer catch turns this into ErrorFound = true.
        /// </summary>
        void CHECK_ROW(int HOLENUM, ComboBox PIPETYPE, ComboBox ID, TextBox DEGREE, TextBox ELEVATION, TextBox HOLESIZE, TextBox SHOLESIZE)
        {
            try
            {
                // "No Hole" skips every check. "Hole Only" skips only the inner diameter check;
                // degree, elevation and hole size are still checked.
                switch (PIPETYPE.Text)
                {
                    case "No Hole":
                        goto END;
                    case "Hole Only":
                        goto SKIP;
                }

                // This failure returns directly through END, not through the outer catch, so it
                // sets ErrorFound itself.
                if (ID.Text == "")
                {
                    MessageBox.Show("Inner diameter not selected for Hole " + HOLENUM.ToString());
                    ID.Focus();
                    ErrorFound = true;
                    goto END;
                }
                
                SKIP:
                
                try
                {
                    // The degree must be a whole number from 0 to 359; text such as "12.5" or
                    // "360" fails.
                    if (int.Parse(DEGREE.Text) >= 0 && int.Parse(DEGREE.Text) < 360) { } else { throw new Exception(); }
                }
                catch
                {
                    MessageBox.Show("Degree for hole " + HOLENUM.ToString() + " is invalid");
                    DEGREE.Focus();
                    throw new Exception();
                }

                try
                {
                    // Elevation may be any number not below zero, including fractions.
                    if (double.Parse(ELEVATION.Text) >= 0) { } else { throw new Exception(); }
                }
                catch
                {
                    MessageBox.Show("Elevation for hole " + HOLENUM.ToString() + " is invalid");
                    ELEVATION.Focus();
                    throw new Exception();
                }

                try
                {
                    // A size must be above 0. When it differs from the text in SHOLESIZE and is 4
                    // or more, it must also match a HOLESIZE row in dtCOREBITS. Example: 3.5
                    // passes without the lookup, and 5 passes without it when SHOLESIZE also reads
                    // "5".
                    if (double.Parse(HOLESIZE.Text) > 0)
                    {
                        if (HOLESIZE.Text != SHOLESIZE.Text)
                        {
                            if (double.Parse(HOLESIZE.Text) >= 4)
                            {
                                bool FOUND = false;

                                // The text is known to parse as a number at this point, since the
                                // parse above succeeded, and it is placed into the filter as
                                // written.
                                foreach (DataRow ROW in dtCOREBITS.Select("HOLESIZE = " + HOLESIZE.Text))
                                {
                                    FOUND = true;
                                }

                                if (FOUND == false)
                                {
                                    throw new Exception();
                                }
                            }
                        }
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
                catch
                {
                    MessageBox.Show("Hole Size for hole " + HOLENUM.ToString() + " is invalid");
                    HOLESIZE.Focus();
                    throw new Exception();
                }
            }
            catch
            {
                // Every failure that throws lands here after its message has been shown and its
                // field focused.
                ErrorFound = true;
                goto END;
            }

            END: ;
        }

        /// <summary>
        /// Stores one row in dtPIPEROWS in the order HOLENUM, pipe type, ID, degree, elevation,
        /// hole size, SHOLESIZE, which POPULATE_ROW reads back by index. Degree, elevation and hole
        /// size are parsed here, so the row must have passed CHECK_ROW first.
        /// </summary>
        void ADD_ROW(int HOLENUM, ComboBox PIPETYPE, ComboBox ID, TextBox DEGREE, TextBox ELEVATION, TextBox HOLESIZE, TextBox SHOLESIZE)
        {
            // "No Hole" rows are never stored, so their blank or stale fields are never parsed.
            if (PIPETYPE.Text != "No Hole")
            {
                dtPIPEROWS.Rows.Add(HOLENUM, PIPETYPE.Text, ID.Text, int.Parse(DEGREE.Text), double.Parse(ELEVATION.Text), double.Parse(HOLESIZE.Text), SHOLESIZE.Text);
            }

            // With SuppressEvents2 set the inputs are only read. Otherwise the row is cleared so
            // that btnCALCULATE_Click can refill the rows in sorted order.
            if (SuppressEvents2)
                return;
            
            // DEGREE is left as it is; every other field is reset.
            PIPETYPE.Text = "No Hole";
            ID.Text = "";
            ELEVATION.Text = "";
            HOLESIZE.Text = "";
            SHOLESIZE.Text = "";
        }

        /// <summary>
        /// Copies the table row of hole HOLENUM into the given input controls, using the same
        /// column order that ADD_ROW writes.
        /// </summary>
        void POPULATE_ROW(int HOLENUM, ComboBox PIPETYPE, ComboBox ID, TextBox DEGREE, TextBox ELEVATION, TextBox HOLESIZE, TextBox SHOLESIZE)
        {
            // The row is looked up by its hole number, so a "No Hole" row before it shifts nothing.
            DataRow ROW = dtPIPEROWS.Select("HOLENUM = " + HOLENUM)[0];

            // Indexes 1 to 6 match the order ADD_ROW uses; index 0, the hole number, is not
            // copied.
            PIPETYPE.Text = ROW[1].ToString();
            ID.Text = ROW[2].ToString();
            DEGREE.Text = ROW[3].ToString();
            ELEVATION.Text = ROW[4].ToString();
            HOLESIZE.Text = ROW[5].ToString();
            SHOLESIZE.Text = ROW[6].ToString();
        }

        /// <summary>
        /// Every focus change first passes through Reset_Distances_On_Input, and then the focused
        /// box is shaded beige; a TextBox also has its text selected.
        /// </summary>
        void OnInputGotFocus(object sender, EventArgs e)
        {
            Reset_Distances_On_Input(sender);

            if (sender is TextBox)
            {
                TextBox LABEL = (TextBox)sender;
                LABEL.SelectAll();
                LABEL.BackColor = Color.Beige;
            }
            else if (sender is ComboBox)
            {
                ComboBox LABEL = (ComboBox)sender;
                LABEL.BackColor = Color.Beige;
            }
        }

        /// <summary>
        /// Restores the white background set when the input took focus.
        /// </summary>
        void OnInputLostFocus(object sender, EventArgs e)
        {
            Reset_Distances_On_Input(sender);

            if (sender is TextBox)
            {
                TextBox LABEL = (TextBox)sender;
                LABEL.BackColor = Color.White;
            }
            else if (sender is ComboBox)
            {
                ComboBox LABEL = (ComboBox)sender;
                LABEL.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Focus moving in any field other than the customer, job and structure fields and the
        /// assemble combos triggers Reset_Distances.
        /// </summary>
        void Reset_Distances_On_Input(object sender)
        {
            // The comparisons are by reference against the listed controls, so any other sender,
            // including each hole input, leads to Reset_Distances.
            if (sender != CUSTOMER && sender != JOB && sender != STRUCTURE && sender != assembleCombo0 && sender != assembleCombo1 && sender != assembleCombo2 && sender != assembleCombo3 && sender != assembleCombo4 && sender != assembleCombo5 && sender != assembleCombo6 && sender != assembleCombo7)
            {
                Reset_Distances();
            }
        }

        /// <summary>
        /// Switches the eight elevation fields between the two units. Inches mode first checks and
        /// stores every row so that the lowest elevation can be found. SuppressEvents2 is held
        /// during the switch so ADD_ROW does not blank the inputs.
        /// </summary>
        void rbELEVATION(object sender, EventArgs e)
        {
            // When SuppressEventsE_MIN is set nothing is converted; END still clears
            // SuppressEvents2.
            if (SuppressEventsE_MIN ==true)
            {
                goto END;
            }
            
            try
            {
                // Set before ADD_ROW runs below, because without it ADD_ROW would clear every
                // input row it reads.
                SuppressEvents2 = true;
                
                // Inches mode validates all rows with the same checks as btnCALCULATE_Click; on
                // the first error no field is converted.
                if (rbInches.Checked)
                {
                    // An error left from an earlier check must not stop this one.
                    ErrorFound = false;
                    CHECK_ROW(1, PIPETYPE1, idCombo1, DEGREE1, ELEVATION1, HOLESIZE1, SHOLESIZE1);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(2, PIPETYPE2, idCombo2, DEGREE2, ELEVATION2, HOLESIZE2, SHOLESIZE2);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(3, PIPETYPE3, idCombo3, DEGREE3, ELEVATION3, HOLESIZE3, SHOLESIZE3);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(4, PIPETYPE4, idCombo4, DEGREE4, ELEVATION4, HOLESIZE4, SHOLESIZE4);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(5, PIPETYPE5, idCombo5, DEGREE5, ELEVATION5, HOLESIZE5, SHOLESIZE5);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(6, PIPETYPE6, idCombo6, DEGREE6, ELEVATION6, HOLESIZE6, SHOLESIZE6);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(7, PIPETYPE7, idCombo7, DEGREE7, ELEVATION7, HOLESIZE7, SHOLESIZE7);
                    if (ErrorFound)
                        goto END;

                    CHECK_ROW(8, PIPETYPE8, idCombo8, DEGREE8, ELEVATION8, HOLESIZE8, SHOLESIZE8);
                    if (ErrorFound)
                        goto END;

                    // The table is refilled only to find the lowest elevation among the stored
                    // holes.
                    dtPIPEROWS.Rows.Clear();

                    ADD_ROW(1, PIPETYPE1, idCombo1, DEGREE1, ELEVATION1, HOLESIZE1, SHOLESIZE1);
                    ADD_ROW(2, PIPETYPE2, idCombo2, DEGREE2, ELEVATION2, HOLESIZE2, SHOLESIZE2);
                    ADD_ROW(3, PIPETYPE3, idCombo3, DEGREE3, ELEVATION3, HOLESIZE3, SHOLESIZE3);
                    ADD_ROW(4, PIPETYPE4, idCombo4, DEGREE4, ELEVATION4, HOLESIZE4, SHOLESIZE4);
                    ADD_ROW(5, PIPETYPE5, idCombo5, DEGREE5, ELEVATION5, HOLESIZE5, SHOLESIZE5);
                    ADD_ROW(6, PIPETYPE6, idCombo6, DEGREE6, ELEVATION6, HOLESIZE6, SHOLESIZE6);
                    ADD_ROW(7, PIPETYPE7, idCombo7, DEGREE7, ELEVATION7, HOLESIZE7, SHOLESIZE7);
                    ADD_ROW(8, PIPETYPE8, idCombo8, DEGREE8, ELEVATION8, HOLESIZE8, SHOLESIZE8);

                    // If no row was stored, Compute has no minimum to return and the parse fails
                    // into the empty catch, so no field is converted.
                    ELEVATION_MIN = double.Parse(dtPIPEROWS.Compute("MIN(ELEVATION)", "").ToString());


                    // Each field becomes whole inches above the lowest hole. Example: elevations
                    // 101.5 and 100.25 with minimum 100.25 become 15 and 0.
                    ToInches(ELEVATION1);
                    ToInches(ELEVATION2);
                    ToInches(ELEVATION3);
                    ToInches(ELEVATION4);
                    ToInches(ELEVATION5);
                    ToInches(ELEVATION6);
                    ToInches(ELEVATION7);
                    ToInches(ELEVATION8);
                }
                else
                {
                    // Each field is divided by twelve with no check first. Example: 15 becomes
                    // 1.25 and 0 stays 0.
                    ToFeet(ELEVATION1);
                    ToFeet(ELEVATION2);
                    ToFeet(ELEVATION3);
                    ToFeet(ELEVATION4);
                    ToFeet(ELEVATION5);
                    ToFeet(ELEVATION6);
                    ToFeet(ELEVATION7);
                    ToFeet(ELEVATION8);
                }
            }
            catch
            {
                
            }

            END: 

            SuppressEvents2 = false;
        }

        /// <summary>
        /// Blank fields are skipped, and text that does not parse is left unchanged by the empty
        /// catch.
        /// </summary>
        void ToInches(TextBox ELEVATION)
        {
            if (ELEVATION.Text != "")
            {
                try
                {
                    double Elevation = (double.Parse(ELEVATION.Text));

                    // Subtracting ELEVATION_MIN makes the lowest hole 0; rounding to 0 places
                    // gives whole inches, so 0.3 feet above the lowest, which is 3.6 inches, shows
                    // as 4.
                    Elevation = Math.Round((Elevation - ELEVATION_MIN) * 12, 0);

                    ELEVATION.Text = Elevation.ToString();
                }
                catch
                {
                    
                }
            }
        }

        /// <summary>
        /// Blank fields are skipped, and text that does not parse is left unchanged by the empty
        /// catch.
        /// </summary>
        void ToFeet(TextBox ELEVATION)
        {
            if (ELEVATION.Text != "")
            {
                try
                {
                    double Elevation = (double.Parse(ELEVATION.Text)); 

                    // Rounds to three places: 7 inches gives 0.583.
                    Elevation = Math.Round(Elevation / 12, 3);
                    
                    ELEVATION.Text = Elevation.ToString();
                }
                catch
                {
                    
                }
            }
        }
    }
}
