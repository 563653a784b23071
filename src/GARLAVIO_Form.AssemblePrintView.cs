/*
 * Lets the user pick a structure diameter, assemble a stack of parts through eight chained combo
 * boxes, sort pipe holes against that stack, and show or print drawings and tables of the result.
 * A click in the first column of distancesGrid sets myDMH_Choice and listDmh. LOAD_S00 then fills
 * the first combo, and LOAD_S_NEXT passes each choice on to the next combo by part type. After
 * every choice, Load_FMD_Parts rebuilds the shared Parts list from the combos, writes a POSITION
 * into each dtPIPEROWS row and repaints the current view. Draw_Layout serves both screen and
 * printer by switching palettes on the shared DrawMode field, so GeneratePrt_Full sets DrawMode to
 * Printer before drawing and back to Screen after. CalculateCutLength separately measures the wall
 * distance between two holes on the unrolled cylinder wall.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Net;
using System.Windows.Forms;

namespace DRAVOLIX
{
    public partial class GARLAVIO_Form : Form
    {
        //START OF GENERAL DEGREE CALCULATION
        private string CalculateCutLength(double vDMH, double vDegree1, double vDegree2, double vUp1, double vUp2, double vxHole1, double vxHole2)
        {
            // Unrolls the wall into a plane: the horizontal leg is the arc between the two hole
            // angles, and the vertical leg is the rise between hole centres. Each hole is then
            // treated as an ellipse, and the distance from its centre to its edge along the
            // connecting line is subtracted. S and E start at zero, so the hole sizes vxHole1 and
            // vxHole2 supply the half-heights.
            double S; double E;
            S = 0; E = 0;
            // In feet mode both elevations become whole inches measured up from the lowest
            // ELEVATION in dtPIPEROWS. For example, a minimum of 100.0 and vUp1 of 101.5 give 18.
            // With no rows, MIN yields DBNull, whose empty text makes double.Parse throw.
            if (rbFeet.Checked) //Changed to Inches
            {
                ELEVATION_MIN = double.Parse(dtPIPEROWS.Compute("MIN(ELEVATION)", "").ToString());
                vUp1 = Math.Round((vUp1 - ELEVATION_MIN) * 12, 0);
                vUp2 = Math.Round((vUp2 - ELEVATION_MIN) * 12, 0);
            }
            double Arc;
            // Arc length along the circumference for the angle difference. Taking piValue as π,
            // vDMH 48 and degrees 0 and 90 give about 37.70.
            Arc = piValue * vDMH / 360 * (Math.Abs(vDegree2 - vDegree1));
            double Side1;
            // Rise between the hole centres: the difference of the bottom elevations plus half of
            // hole 2's size minus half of hole 1's. With bottoms at 10 and 30 and both holes 12,
            // this gives 20.
            Side1 = (vUp2 - vUp1) + ((E > 0 ? E : vxHole2) / 2) - ((S > 0 ? S : vxHole1) / 2);
            double theta;
            // Direction of the centre-to-centre line in degrees, stored as 180 minus its slope
            // angle. Equal angles make Arc zero, so Side1/Arc is infinite and Atan returns ±90,
            // which still gives a usable theta.
            theta = 180 - Math.Atan(Side1 / Arc) * (180 / piValue);
            double HYPLength;
            // Straight centre-to-centre length. For the numbers above, sqrt(20² + 37.70²) is about
            // 42.68.
            HYPLength = Math.Sqrt(Side1 * Side1 + Arc * Arc);
            double R1; double H1; //RADIUS HEIGHT
            if (S > 0)
            {
                // Half of the arc width that a hole of this size takes up on a wall of diameter
                // vDMH, namely D·asin(h/D)/2. A hole larger than vDMH makes Asin return NaN, which
                // ends in "----".
                R1 = (Math.Asin(vxHole1 / vDMH) * vDMH / 2); H1 = S / 2;
            }
            else
            {
                R1 = (Math.Asin(vxHole1 / vDMH) * vDMH / 2); H1 = vxHole1 / 2;
            }
            double R2; double H2; //RADIUS HEIGHT
            if (E > 0)
            {
                R2 = (Math.Asin(vxHole2 / vDMH) * vDMH / 2); H2 = E / 2;
            }
            else
            {
                R2 = (Math.Asin(vxHole2 / vDMH) * vDMH / 2); H2 = vxHole2 / 2;
            }

            // Polar radius of an ellipse with semi-axes H1 and R1 in direction theta: sqrt(H1²R1²
            // / (H1²cos²θ + R1²sin²θ)). This is the distance from hole 1's centre to its edge
            // along the connecting line.
            double R1HEIGHT = ((H1 * H1) * (R1 * R1));
            double R1X = H1 * H1 * (Math.Cos(theta * piValue / 180) * Math.Cos(theta * piValue / 180));
            double R1Y = R1 * R1 * (Math.Sin(theta * piValue / 180) * Math.Sin(theta * piValue / 180));
            double R1P = Math.Sqrt(R1HEIGHT / (R1X + R1Y));

            // The same ellipse radius for hole 2, using the same theta.
            double R2HEIGHT = ((H2 * H2) * (R2 * R2));
            double R2X = H2 * H2 * (Math.Cos(theta * piValue / 180) * Math.Cos(theta * piValue / 180));
            double R2Y = R2 * R2 * (Math.Sin(theta * piValue / 180) * Math.Sin(theta * piValue / 180));
            double R2P = Math.Sqrt(R2HEIGHT / (R2X + R2Y));

            // Length of wall left between the two hole edges along the connecting line.
            double J = HYPLength - (R1P) - (R2P);

            J = Math.Round(J, 2);
            // Two decimals via the "F" format. Any NaN from the steps above is reported as "----"
            // instead of a number.
            string strJ = J.ToString("F");
            if (strJ == "NaN")
                return "----";
            else
                return strJ;
        }
        //END OF GENERAL DEGREE CALCULATION
        //START OF ASSEMBLE EVENT/PROCEDURE
        private void Reset_Distances()
        {
            // Returns the assemble area to its empty state: grid hidden, all eight combos emptied
            // and hidden, printing disabled. The drawing panel is repainted blank with the same
            // colours and rectangle that Draw_Layout uses on screen.
            distancesGrid.Visible = false;
            Clear_S(assembleCombo0);
            Clear_S(assembleCombo1);
            Clear_S(assembleCombo2);
            Clear_S(assembleCombo3);
            Clear_S(assembleCombo4);
            Clear_S(assembleCombo5);
            Clear_S(assembleCombo6);
            Clear_S(assembleCombo7);
            btnPRINT.Enabled = false;
            Cursor = Cursors.Default;
            MouseDistance.Visible = false;
            Graphics g = CreateGraphics();
            g.Clear(Color.FromArgb(152, 15, 7));
            g.FillRectangle(Brushes.Black, 511, 69, 495, 547);
            g.DrawRectangle(Pens.White, 511, 69, 495, 547);
            g.Dispose();
        }
        /// <summary>
        /// Empties and hides one combo. Load_FMD_Parts then sees "" as the end of the stack.
        /// </summary>
        private void Clear_S(ComboBox S) { S.Items.Clear(); S.Visible = false; }
        /// <summary>
        /// Only clicks in column 0 act. Column 1's text, with DiameterChar removed, becomes the
        /// chosen diameter for both myDMH_Choice and listDmh, and LOAD_S00 starts the combo chain
        /// from it. Rows are then re-striped and the chosen row is highlighted.
        /// </summary>
        private void distancesGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if(distancesGrid.Rows.Count > 0)
                if (distancesGrid.CurrentCell.ColumnIndex == 0) 
                {
                    myDMH_Choice = distancesGrid.CurrentRow.Cells[1].Value.ToString().Replace(DiameterChar, "");
                    listDmh = myDMH_Choice; 
                    LOAD_S00();
                    btnPRINT.Enabled = true;
                    for (int i=0;i<distancesGrid.Rows.Count;i++)
                    {
                        if(i%2==0)
                        {
                        distancesGrid.Rows[i].Cells[1].Style.BackColor = Color.FromArgb(242, 242, 242); 
                        distancesGrid.Rows[i].Cells[1].Style.ForeColor = Color.Black; 
                        }
                        else
                        { 
                        distancesGrid.Rows[i].Cells[1].Style.BackColor = Color.Cornsilk; 
                        distancesGrid.Rows[i].Cells[1].Style.ForeColor = Color.Black; 
                        }
                    } 
                    distancesGrid.CurrentRow.Cells[1].Style.BackColor = Color.DarkSlateGray; 
                    distancesGrid.CurrentRow.Cells[1].Style.ForeColor = Color.White;
                }
        }
        //END OF ASSEMBLE EVENT/PROCEDURE
        //START OF PRINT EVENT/PROCEDURE
        private void btnPRINT_Click
            (object sender, EventArgs e)
        {
            // Prints portrait to the printer named in ChosenPrinter.
            printDocument.PrinterSettings.PrinterName = ChosenPrinter.Text; printDocument.DefaultPageSettings.Landscape = false;
            // The document name carries a timestamp down to the second.
            printDocument.DocumentName = "GARLAVIO_"+DateTime.Now.ToString("yyyyMMddHHmmss");
            // Print raises PrintPage. Prt_PrintPage never sets HasMorePages, so one page is
            // printed.
            printDocument.Print();
        }
        private void Prt_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            GeneratePrt_Full(g);

        }
        /// <summary>
        /// Each helper builds a new Font of its family and style at the given size.
        /// </summary>
        private Font myFontT(float Size) { return new Font("Tahoma", Size); }
        private Font myFontB(float Size) { return new Font("Tahoma", Size, FontStyle.Bold); }
        private Font myFontU(float Size) { return new Font("Tahoma", Size, FontStyle.Underline); }
        private Font myFontC(float Size) { return new Font("Century Gothic", Size); }
        private Font myFontCB(float Size) { return new Font("Century Gothic", Size, FontStyle.Bold); }
        private Font myFontCU(float Size) { return new Font("Century Gothic", Size, FontStyle.Underline); }
        private Font myFontCBU(float Size) { return new Font("Century Gothic", Size, FontStyle.Bold|FontStyle.Underline); }
        private Font myFontCI(float Size) { return new Font("Century Gothic", Size, FontStyle.Italic); }
        private Font myFontA(Int32 Size) { return new Font("Arial", Size); }
        private Font myFontAB(float Size) { return new Font("Arial", Size, FontStyle.Bold); }
        private Font myFontAU(float Size) { return new Font("Arial", Size, FontStyle.Underline); }
        /// <summary>
        /// Lays out the printed page. It draws the border, logo and a header of customer, job and
        /// structure lines spaced 20 apart. A parts table follows, then a holes table below it, and
        /// Draw_Layout then draws the drawings in printer colours. DrawMode is set to Printer first
        /// so Draw_Layout picks the print palette, and is restored to Screen at the end.
        /// </summary>
        private void GeneratePrt_Full(Graphics g)
        {
            //START OF PRINTING
            DrawMode = DrawType.Printer;
            g.DrawRectangle(new Pen(brBlack), Prt_Left-30, Prt_Top-30, Prt_Width + 30, Prt_Height + 30);
            // Fetches the logo into the working directory, replacing any earlier copy. A network
            // failure throws here, before anything else is drawn.
            WebClient webClient = new WebClient(); webClient.DownloadFile("http://www.company.example/images/FMD_fpclogo.gif", "FMD_fpclogo.gif");
            // Image.FromFile keeps the file open until disposal, so disposing right after drawing
            // lets the next print overwrite it.
            Image img = Image.FromFile("FMD_fpclogo.gif"); Point pt = new Point((int)Prt_Left, (int)Prt_Top); g.DrawImage(img, pt); img.Dispose();
            // PrtTxtSp is the running offset and PrtTxtSi the step, so header lines fall at
            // Prt_Top+0, +20 and +40.
            float PrtTxtSp =  0; //PrtTxtSp could be used for spacing, direct or skipping
            float PrtTxtSi = (20); //PrtTxtSi could be used for spacing, direct or skipping
            float PrtTxtXa = Prt_Left + 300; float PrtTxtYa = (Prt_Top + 00);
            g.DrawString("Customer: " + CUSTOMER.Text, myFontT(12), brBlack, PrtTxtXa, (PrtTxtYa + PrtTxtSp)); PrtTxtSp += PrtTxtSi;
            g.DrawString("Job Name: " + JOB.Text, myFontT(12), brBlack, PrtTxtXa, (PrtTxtYa + PrtTxtSp)); PrtTxtSp += PrtTxtSi;
            double vMinh = 0; g.DrawString("Structure Name: " + STRUCTURE.Text, myFontT(12), brBlack, PrtTxtXa, (PrtTxtYa + PrtTxtSp));
            PrtTxtSp += PrtTxtSi;
            //PARTS PORTION
            Holes.Clear();
            // Parts table: descriptions start at Prt_Left and heights are right-aligned at
            // Prt_Left+375. Rows are 18 high, starting 170 below Prt_Top, and FMD_LabelL grows one
            // row per part.
            int FMD_FontSize = 9; float FMD_LabelW = 375; float FMD_LabelH = 18; float FMD_LabelL = 0; float FMD_LabelT = 0;
            FMD_LabelT = (Prt_Top + 170); float FMD_LabelX1 = Prt_Left + 0; float FMD_LabelX2 = FMD_LabelX1;
            float FMD_LabelX3 = FMD_LabelX2 + FMD_LabelW;
            g.DrawString("Description", myFontB(FMD_FontSize), brBlack, FMD_LabelX2, FMD_LabelT + FMD_LabelL);
            // MeasureText sets StringWidth for MeasuredString, and the text is drawn that far left
            // of the column edge to right-align it.
            MeasuredString = "Height (ft)"; MeasureText(g, myFontB(FMD_FontSize));
            g.DrawString(MeasuredString, myFontB(FMD_FontSize), brBlack, FMD_LabelX3 - StringWidth, FMD_LabelT + FMD_LabelL);
            DrawGrid(g, FMD_LabelX2, FMD_LabelT + FMD_LabelL, FMD_LabelX3 - FMD_LabelX2); 
            // One row per part of the assembled stack, in stack order, with its height in feet.
            foreach (FMD_Part P in Parts)
            {
                FMD_LabelL += FMD_LabelH;
                DrawGrid(g, FMD_LabelX2, FMD_LabelT + FMD_LabelL, FMD_LabelX3 - FMD_LabelX2);
                g.DrawString(P.P_DESC, myFontT(FMD_FontSize), brBlack, FMD_LabelX2, FMD_LabelT + FMD_LabelL);
                // Heights are stored in inches and shown in feet, so 48 prints as "4.00'".
                MeasuredString = (P.P_HEIGHT / 12).ToString("0.00") + "'"; MeasureText(g, myFontT(FMD_FontSize));
                g.DrawString(MeasuredString, myFontT(FMD_FontSize), brBlack, FMD_LabelX3 - StringWidth, FMD_LabelT + FMD_LabelL);
            }
            //HOLES PORTION
            float FMD_LabelH_H = 18;
            float FMD_LabelL_H = 0;

            // The holes table starts two row heights below the last part row. With three parts
            // FMD_LabelL is 54, so it starts at FMD_LabelT+90.
            float FMD_LabelT_H = (FMD_LabelT + FMD_LabelL) + (FMD_LabelH * 2);
            float FMD_LabelX1_H = Prt_Left + 0; float FMD_LabelX2_H = FMD_LabelX1_H;
            // Column edges from Prt_Left: Position at 0, Elevation right-aligned at 150, Degree
            // starting at 150, Pipe at 250, Connector at 400.
            float FMD_LabelX3_H1 = FMD_LabelX2_H + 150; float FMD_LabelX3_H2 = FMD_LabelX3_H1;
            float FMD_LabelX4_H = FMD_LabelX3_H2 + 100; float FMD_LabelX5_H = FMD_LabelX4_H + 150;

            g.DrawString("Position", myFontB(FMD_FontSize), brBlack, FMD_LabelX2_H, FMD_LabelT_H + FMD_LabelL_H);
            MeasuredString = "Elevation"; MeasureText(g, myFontB(FMD_FontSize));
            g.DrawString(MeasuredString, myFontB(FMD_FontSize), brBlack, FMD_LabelX3_H1 - StringWidth, FMD_LabelT_H + FMD_LabelL_H); 
            g.DrawString("  Degree", myFontB(FMD_FontSize), brBlack, FMD_LabelX3_H2, FMD_LabelT_H + FMD_LabelL_H);
            g.DrawString("Pipe", myFontB(FMD_FontSize), brBlack, FMD_LabelX4_H, FMD_LabelT_H + FMD_LabelL_H);
            g.DrawString("Connector", myFontB(FMD_FontSize), brBlack, FMD_LabelX5_H, FMD_LabelT_H + FMD_LabelL_H);
            // Position and Elevation each get a 75-wide box, covering 0–75 and 75–150. Degree gets
            // 100, and Pipe and Connector get 150 each.
            DrawGrid(g, FMD_LabelX2_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX3_H1-FMD_LabelX2_H-75);
            DrawGrid(g, FMD_LabelX1_H + FMD_LabelX3_H1 - FMD_LabelX2_H - 75, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX3_H1 - FMD_LabelX2_H - 75);
            DrawGrid(g, FMD_LabelX3_H2, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX4_H - FMD_LabelX3_H2);
            DrawGrid(g, FMD_LabelX4_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX5_H - FMD_LabelX4_H);
            DrawGrid(g, FMD_LabelX5_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX5_H - FMD_LabelX4_H);
            FMD_LabelL_H += FMD_LabelH_H;
            // Fixed first row for the rim.
            g.DrawString("Rim", myFontT(FMD_FontSize), brBlack, FMD_LabelX2_H, FMD_LabelT_H + FMD_LabelL_H);
            DrawGrid(g, FMD_LabelX2_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX3_H1 - FMD_LabelX2_H - 75);
            DrawGrid(g, FMD_LabelX1_H + FMD_LabelX3_H1 - FMD_LabelX2_H - 75, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX3_H1 - FMD_LabelX2_H - 75);
            DrawGrid(g, FMD_LabelX3_H2, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX4_H - FMD_LabelX3_H2);
            DrawGrid(g, FMD_LabelX4_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX5_H - FMD_LabelX4_H);
            DrawGrid(g, FMD_LabelX5_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX5_H - FMD_LabelX4_H);
            MeasuredString = vMinh.ToString("0.00") + "'"; MeasureText(g, myFontT(FMD_FontSize));
            g.DrawString(MeasuredString, myFontT(FMD_FontSize), brBlack, FMD_LabelX3_H1 - StringWidth, FMD_LabelT_H + FMD_LabelL_H);
            // One row per dtPIPEROWS row, in table order: "Invert" with HOLENUM, elevation to two
            // decimals with a foot mark, and DEGREE with DegreeChar. The Pipe and Connector boxes
            // are left empty.
            foreach (DataRow PhR in dtPIPEROWS.Rows)
            {
                FMD_LabelL_H += FMD_LabelH_H;
                DrawGrid(g, FMD_LabelX2_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX3_H1 - FMD_LabelX2_H - 75);
                DrawGrid(g, FMD_LabelX1_H + FMD_LabelX3_H1 - FMD_LabelX2_H - 75, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX3_H1 - FMD_LabelX2_H - 75);
                DrawGrid(g, FMD_LabelX3_H2, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX4_H - FMD_LabelX3_H2);
                DrawGrid(g, FMD_LabelX4_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX5_H - FMD_LabelX4_H);
                DrawGrid(g, FMD_LabelX5_H, FMD_LabelT_H + FMD_LabelL_H, FMD_LabelX5_H - FMD_LabelX4_H);
                g.DrawString("Invert " + PhR["HOLENUM"], myFontT(FMD_FontSize), brBlack, FMD_LabelX2_H, FMD_LabelT_H + FMD_LabelL_H);
                MeasuredString = double.Parse(PhR["ELEVATION"].ToString()).ToString("0.00") + "'"; MeasureText(g, myFontT(FMD_FontSize));
                g.DrawString(MeasuredString, myFontT(FMD_FontSize), brBlack, FMD_LabelX3_H1 - StringWidth, FMD_LabelT_H + FMD_LabelL_H);
                MeasuredString = (PhR["DEGREE"]).ToString() + DegreeChar; MeasureText(g, myFontT(FMD_FontSize));
                g.DrawString("  " + MeasuredString, myFontT(FMD_FontSize), brBlack, FMD_LabelX3_H2, FMD_LabelT_H + FMD_LabelL_H);
            }
            //PLUS THE COLORS + THE LAYOUTS
            Dimensions_Populate(double.Parse(myDMH_Choice), 1);
            Dimensions_Populate(48, 2);
            Draw_Layout(g);
            // Restores screen mode so later OnPaint calls use screen colours.
            DrawMode = DrawType.Screen;
        }
        private void DrawGrid(Graphics g, float xStart, float yStart, float pLength)
        {
            // Boxes are always 18 high, matching the row step. Coordinates pass through their text
            // into int.Parse, which accepts only whole-number text, so every argument must hold a
            // whole value.
            g.DrawRectangle(new Pen(Brushes.Black,0.1f), int.Parse(xStart.ToString()), int.Parse(yStart.ToString()), int.Parse(pLength.ToString()), 18);
        }
        //END OF PRINT EVENT/PROCEDURE
        //START OF COMBOBOX-RELATED LOAD_S-MODULES
        private void LOAD_S00()
        {
            // Lists base parts (type 'B') for the chosen diameter, shortest first, with column 0
            // as the item text. Diameter 48 preselects "Base 4'". Other diameters take the last,
            // tallest entry, and with no bases the index is -1, which leaves nothing selected.
            assembleCombo0.Visible = true; assembleCombo0.Items.Clear();
            foreach (DataRow DR in dtPARTS.Select("P_DIAMETER = '" + myDMH_Choice + "' AND P_PARTTYPE = 'B'", "P_HEIGHT ASC"))
                { assembleCombo0.Items.Add(DR[0].ToString()); }
            if (myDMH_Choice == "48") { assembleCombo0.SelectedItem = "Base 4'"; }
            else { assembleCombo0.SelectedIndex = assembleCombo0.Items.Count - 1; }
            // Called directly so the next combo is filled from this selection straight away.
            LOAD_S_NEXT(assembleCombo0, new EventArgs());
        }
        private void LOAD_S_NEXT(object sender, EventArgs e)
        {
            // Each combo's Name maps to the combo after it. Any other name, including the last
            // combo's, leaves NEXT_COMBOBOX as the new unattached ComboBox, so loads below fill a
            // control that is never shown.
            ComboBox C = (ComboBox)sender; ComboBox NEXT_COMBOBOX = new ComboBox();
            // Choosing "None" resets and hides only the following combo, rebuilds Parts and stops
            // the chain there.
            if (C.Text != "None")
            {
                switch (C.Name)
                {
                    case "S00": NEXT_COMBOBOX = assembleCombo1; break;
                    case "S01": NEXT_COMBOBOX = assembleCombo2; break;
                    case "S02": NEXT_COMBOBOX = assembleCombo3; break;
                    case "S03": NEXT_COMBOBOX = assembleCombo4; break;
                    case "S04": NEXT_COMBOBOX = assembleCombo5; break;
                    case "S05": NEXT_COMBOBOX = assembleCombo6; break;
                    case "S06": NEXT_COMBOBOX = assembleCombo7; break;
                }
            }
            else
            {
                switch (C.Name)
                {
                    case "S00": LOAD_S_None(assembleCombo1); break;
                    case "S01": LOAD_S_None(assembleCombo2); break;
                    case "S02": LOAD_S_None(assembleCombo3); break;
                    case "S03": LOAD_S_None(assembleCombo4); break;
                    case "S04": LOAD_S_None(assembleCombo5); break;
                    case "S05": LOAD_S_None(assembleCombo6); break;
                    case "S06": LOAD_S_None(assembleCombo7); break;
                }
                Load_FMD_Parts();
                return;
            }
            // While any combo holds a reducer, later part lists are filtered at diameter 48.
            if (assembleCombo1.Text.Contains("Reducer")||assembleCombo2.Text.Contains("Reducer")||assembleCombo3.Text.Contains("Reducer")||assembleCombo4.Text.Contains("Reducer")||assembleCombo5.Text.Contains("Reducer")||assembleCombo6.Text.Contains("Reducer")) { listDmh = "48"; }
            else { listDmh = myDMH_Choice; }
            // Base and Riser offer every later part type. A Reducer offers all but another
            // reducer. RDSQ offers only pedestal tops. Pedestal Top, Flat Top or any text
            // containing "Con" ends the stack with a hidden "None".
            if (C.Text.Contains("Base")) { LOAD_S(NEXT_COMBOBOX); }
            if (C.Text.Contains("Riser")) { LOAD_S(NEXT_COMBOBOX); }
            else if (C.Text.Contains("Reducer")) { LOAD_S_NO_RED(NEXT_COMBOBOX); }
            else if (C.Text.Contains("RDSQ")) { LOAD_S_PT(NEXT_COMBOBOX); }
            else if (C.Text.Contains("Pedestal Top")||C.Text.Contains("Flat Top")||C.Text.Contains("Con")) { NEXT_COMBOBOX.Items.Clear(); NEXT_COMBOBOX.Items.Add("None"); NEXT_COMBOBOX.Visible = false; }
            // Parts and hole positions are rebuilt after every change.
            Load_FMD_Parts();
        }
        /// <summary>
        /// Leaves the combo holding a hidden "None" selection, so Load_FMD_Parts stops at it.
        /// </summary>
        private void LOAD_S_None(ComboBox S) { S.Items.Clear(); S.Items.Add("None"); S.SelectedIndex = 0; S.Visible = false; }
        /// <summary>
        /// "None" comes first and is selected. After it come the part types in the fixed order R,
        /// RED, RDSQ, PT, FT, CC, CE, each sorted by height.
        /// </summary>
        private void LOAD_S(ComboBox S)
        {
            S.Visible = true; S.Items.Clear(); S.Items.Add("None");
            LOAD_S_P_PARTTYPE(S, "R"); LOAD_S_P_PARTTYPE(S, "RED"); LOAD_S_P_PARTTYPE(S, "RDSQ");
            LOAD_S_P_PARTTYPE(S, "PT"); LOAD_S_P_PARTTYPE(S, "FT"); LOAD_S_P_PARTTYPE(S, "CC"); LOAD_S_P_PARTTYPE(S, "CE");
            S.SelectedIndex = 0;
        }
        /// <summary>
        /// Same list as LOAD_S without reducers.
        /// </summary>
        private void LOAD_S_NO_RED(ComboBox S)
        {
            S.Visible = true; S.Items.Clear(); S.Items.Add("None");
            LOAD_S_P_PARTTYPE(S, "R"); LOAD_S_P_PARTTYPE(S, "RDSQ");
            LOAD_S_P_PARTTYPE(S, "PT"); LOAD_S_P_PARTTYPE(S, "FT"); LOAD_S_P_PARTTYPE(S, "CC"); LOAD_S_P_PARTTYPE(S, "CE");
            S.SelectedIndex = 0;
        }
        /// <summary>
        /// Only pedestal tops after "None".
        /// </summary>
        private void LOAD_S_PT(ComboBox S)
        {
            S.Visible = true; S.Items.Clear(); S.Items.Add("None");
            LOAD_S_P_PARTTYPE(S, "PT");
            S.SelectedIndex = 0;
        }
        private void LOAD_S_P_PARTTYPE(ComboBox S, string strP_PARTTYPE)
        {
            // Filtering uses listDmh, not myDMH_Choice, so the switch to 48 after a reducer
            // applies here.
            foreach (DataRow DR in dtPARTS.Select("P_DIAMETER = '" + listDmh + "' AND P_PARTTYPE = '" + strP_PARTTYPE + "'", "P_HEIGHT ASC"))
                { S.Items.Add(DR[0].ToString()); }
        }
        //END OF COMBOBOX-RELATED LOAD_S-MODULES
        private void Load_FMD_Parts()
        {
            // Walks the combos in stack order and stops at the first "None" or empty one. Each
            // chosen description is looked up at myDMH_Choice until a RED row has been added, then
            // at 48. Quotes are doubled so the description fits the Select literal. Every matching
            // row adds a part, so duplicate rows add duplicate parts.
            Parts.Clear(); ComboBox C = new ComboBox(); bool ReducerUsed = false;
            for (int n = 1; n <= 8; n++)
            {
                switch (n)
                {
                    case 1: C = assembleCombo0; break;
                    case 2: C = assembleCombo1; break;
                    case 3: C = assembleCombo2; break;
                    case 4: C = assembleCombo3; break;
                    case 5: C = assembleCombo4; break;
                    case 6: C = assembleCombo5; break;
                    case 7: C = assembleCombo6; break;
                    case 8: C = assembleCombo7; break;
                }
                if (C.Text == "None" || C.Text == "") { break; }
                foreach (DataRow DR in dtPARTS.Select("P_DESC = '" + C.Text.Replace("'", "''") + "' AND P_DIAMETER = " + (ReducerUsed == false ? myDMH_Choice : "48")))
                {
                    if (DR["P_PARTTYPE"].ToString() == "RED") { ReducerUsed = true; }
                    Parts.Add(new FMD_Part(DR["P_DESC"].ToString(), double.Parse(DR["P_DIAMETER"].ToString()), DR["P_PARTTYPE"].ToString(), double.Parse(DR["P_HEIGHT"].ToString()), Position_Type_GET(DR["P_PARTTYPE"].ToString(), ReducerUsed)));
                }
            }
            // Repaints whichever view is active so the drawing shows the new stack.
            switch (Which_Panel)
            {
                case IE_Panel.INSIDE: ViewInside_Click(this, new EventArgs()); break;
                case IE_Panel.ELEVATION: ViewElevation_Click(this, new EventArgs()); break;
                case IE_Panel.TOP: ViewAngles_Click(this, new EventArgs()); break;
            }
            // vHReducer becomes the stacked height up to the top of the first reducer. For
            // example, base 48, riser 24 and reducer 36 give 108. Without a reducer MH is reset to
            // 0, which marks every pipe row "Below".
            double MH; MH = 0; double vHReducer; vHReducer = 0;
            bool ReducerFound = false;
            for (int i = 0; i < Parts.Count; i++)
            {
                MH += ((FMD_Part)Parts[i]).P_HEIGHT;
                if (((FMD_Part)Parts[i]).P_PARTTYPE == "RED") { ReducerFound = true; vHReducer = MH; break; }
            }
            if (!ReducerFound) { MH = 0; }
            // The same assignment is repeated once per dtHOLES row, so the result equals a single
            // pass. With no dtHOLES rows, nothing is assigned.
            foreach (DataRow DRH in dtHOLES.Rows)
            {
                foreach (DataRow DRP in dtPIPEROWS.Rows)
                {
                    double dE;
                    // Elevations are turned into inches in feet mode before comparing with part
                    // heights.
                    dE = (double.Parse(DRP["ELEVATION"].ToString())) * (rbFeet.Checked == true ? 12 : 1); 
                    if (dE <= vHReducer || MH == 0) { DRP["POSITION"] = "Below"; }
                    else { DRP["POSITION"] = "Above"; }
                }
            }
            // Overwrites POSITION for rows that match its tests. Rows that match none keep the
            // value set just above.
            Determine_Hole_Position();
        }
        /// <summary>
        /// Bases sit below, and risers sit below or above depending on whether a reducer came
        /// earlier. Every other type, including RDSQ, tops and cones, is "Top", which
        /// Determine_Hole_Position does not count.
        /// </summary>
        private string Position_Type_GET(string P_PARTTYPE, bool Reducer_Used)
        {
            switch (P_PARTTYPE)
            {
                case "B": return "Below";
                case "RED": return "Reducer";
                case "R": if (Reducer_Used) { return "Above"; } else { return "Below"; }
                default: return "Top";
            }
        }
        private void Determine_Hole_Position()
        {
            // Sums part heights per zone, with 4.25 added for each reducer part. Elevation and
            // hole size are compared as stored, without the feet conversion used in
            // Load_FMD_Parts.
            double FMDH; double VBELOW; double VREDUCER; double VABOVE;
            FMDH = 0; VBELOW = 0; VREDUCER = 0; VABOVE = 0; UseReducer = false;
            for (int i = 0; i < Parts.Count; i++)
            {
                switch (((FMD_Part)Parts[i]).Position_Type)
                {
                    case "Below": VBELOW += ((FMD_Part)Parts[i]).P_HEIGHT; break;
                    case "Reducer": VREDUCER += (((FMD_Part)Parts[i]).P_HEIGHT) + 4.25; UseReducer = true; break; 
                    case "Above": VABOVE += ((FMD_Part)Parts[i]).P_HEIGHT; break;
                }
            }
            foreach (DataRow DRP in dtPIPEROWS.Rows)
            {
                double dH; double dE;
                dH = double.Parse(DRP["HOLESIZE"].ToString());
                dE = double.Parse(DRP["ELEVATION"].ToString());
                // A hole is Below if its top edge is under the Below zone, or, without a reducer,
                // under the Below plus Above height. Otherwise it is Reducer if its bottom sits
                // within the reducer zone, else Above if it fits the whole stack. For example,
                // VBELOW 72 and VREDUCER 28.25: a hole at 40 sized 12 is Below, and one at 60
                // sized 12 is Reducer.
                if ((dE + dH < FMDH + VBELOW) | ((!UseReducer) && dE + dH <= FMDH + VBELOW + VABOVE))
                { DRP["POSITION"] = "Below"; }
                else if ((UseReducer) && dE <= FMDH + VBELOW + VREDUCER)
                { DRP["POSITION"] = "Reducer"; }
                else if ((dE >= FMDH + VBELOW) & dE + dH <= FMDH + VBELOW + VREDUCER + VABOVE)
                { DRP["POSITION"] = "Above"; }
            }
        }

        //START OF VIEW SCREEN
        //START OF ON-CLICKS
        private void ViewInside_Click(object sender, EventArgs e)
        {
            // Only the inside view shows the distance label, which also gates mouse measuring.
            DrawMode = DrawType.Screen; MouseDistance.Visible = true;
            Which_Panel = IE_Panel.INSIDE;
            ViewButtonColors();
            Graphics g = CreateGraphics();
            // Paints at once through OnPaint on a fresh surface. The empty rectangle does no harm
            // because Draw_Layout does not read the clip area.
            OnPaint(new PaintEventArgs(g, new Rectangle()));
            g.Dispose();
        }
        private void ViewElevation_Click(object sender, EventArgs e)
        {
            DrawMode = DrawType.Screen;
            MouseDistance.Visible = false;
            Which_Panel = IE_Panel.ELEVATION;
            ViewButtonColors();
            Graphics g = CreateGraphics();
            OnPaint(new PaintEventArgs(g, new Rectangle()));
            g.Dispose();
        }
        private void ViewAngles_Click(object sender, EventArgs e)
        {
            DrawMode = DrawType.Screen;
            MouseDistance.Visible = false;
            Which_Panel = IE_Panel.TOP;
            ViewButtonColors();
            Graphics g = CreateGraphics();
            OnPaint(new PaintEventArgs(g, new Rectangle()));
            g.Dispose();
        }
        private void ViewButtonColors()
        {
            switch (Which_Panel)
            {
                // The active view's button is light grey on black text, and the others are dim
                // grey with ivory text.
                case IE_Panel.INSIDE: ViewInside.BackColor = Color.LightGray; ViewInside.ForeColor = Color.Black; ViewElevation.BackColor = Color.DimGray; ViewElevation.ForeColor = Color.Ivory; ViewAngles.BackColor = Color.DimGray; ViewAngles.ForeColor = Color.Ivory; break;
                case IE_Panel.ELEVATION: ViewInside.BackColor = Color.DimGray; ViewInside.ForeColor = Color.Ivory; ViewElevation.BackColor = Color.LightGray; ViewElevation.ForeColor = Color.Black; ViewAngles.BackColor = Color.DimGray; ViewAngles.ForeColor = Color.Ivory; break;
                case IE_Panel.TOP: ViewInside.BackColor = Color.DimGray; ViewInside.ForeColor = Color.Ivory; ViewElevation.BackColor = Color.DimGray; ViewElevation.ForeColor = Color.Ivory; ViewAngles.BackColor = Color.LightGray; ViewAngles.ForeColor = Color.Black; break;
            }
        }
        //END OF ON-CLICKS
        //START OF ON-PAINT
        protected override void OnPaint(PaintEventArgs e)
        {
            // Does not call base.OnPaint, so Paint event handlers are not raised. Every paint
            // forces screen mode.
            Graphics g = e.Graphics;
            DrawMode = DrawType.Screen;
            Draw_Layout(g);
        }
        //END OF ON-PAINT
        //START OF COMMON LAYOUT
        private void Draw_Layout(Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            Reducer_Exists=false;
            // Only an exact "Reducer" entry counts here, unlike the Contains test used in
            // LOAD_S_NEXT.
            if (assembleCombo1.Text == "Reducer" || assembleCombo2.Text == "Reducer" || assembleCombo3.Text == "Reducer" || assembleCombo4.Text == "Reducer" || assembleCombo5.Text == "Reducer" || assembleCombo6.Text == "Reducer" || assembleCombo7.Text == "Reducer") { Reducer_Exists = true; }
            // Screen mode clears the form and draws the black panel. It stops there while the
            // first combo is hidden, so no stack is drawn before a diameter is chosen.
            switch (DrawMode)
            {
                case DrawType.Screen:
                    g.Clear(Color.FromArgb(152, 15, 7));
                    g.FillRectangle(Brushes.Black, 511, 69, 495, 547);
                    g.DrawRectangle(Pens.White, 511, 69, 495, 547);
                    if(!assembleCombo0.Visible)
                    { return; }
                    pForeColor = White1; brForeColor = brWhite;
                    pBackColor = Black1; brBackColor = brBlack;
                    brForeColorTitle = brForeColorTitle_Screen;
                    brDegree = brDegree_Screen; pDegree = pDegree_Screen;
                    pForeColorLip = pForeColorLip_Screen;
                    brForeColorCasting = brForeColorCasting_Screen;
                    pForeColorBoot = pForeColorBoot_Screen;
                    switch (Which_Panel)
                    {
                        case IE_Panel.INSIDE:
                            frRatio_Locked = false;
                            // Height_Below totals the parts classed "Below", which positions the
                            // upper section.
                            Height_Below = 0; for (int i = 0; i < Parts.Count; i++) { if (((FMD_Part)Parts[i]).Position_Type == "Below") { Height_Below += (float)((FMD_Part)Parts[i]).P_HEIGHT; } }
                            AboveBelow = 1;
                            Dimensions_Populate(double.Parse(myDMH_Choice), AboveBelow);
                            Draw_Inside(g); 
                            if (Reducer_Exists)
                            {
                                // When a reducer has Above parts, the upper section is drawn at 48
                                // with its origin raised by Height_Below, which here includes
                                // lipHeight2.
                                Height_Below += (float)lipHeight2; Height_Above = 0;
                                for (int i = 0; i < Parts.Count; i++)
                                {
                                    if (((FMD_Part)Parts[i]).Position_Type == "Reducer") { Height_Reducer = (float)((FMD_Part)Parts[i]).P_HEIGHT; }
                                    if (((FMD_Part)Parts[i]).Position_Type == "Above") { Height_Above += (float)((FMD_Part)Parts[i]).P_HEIGHT; }
                                }
                                if (Height_Above > 0)
                                {
                                    AboveBelow = 2;
                                    Dimensions_Populate(48, AboveBelow);
                                    Draw_Inside(g);
                                }
                            }
                            break;
                        case IE_Panel.ELEVATION: Draw_Elevation(g); break;
                        case IE_Panel.TOP: Draw_Plan(g); break;
                    }
                    break;
                case DrawType.Printer:
                    // The printer palette swaps foreground and background to black on white.
                    pForeColor = Black1; brForeColor = brBlack;
                    pBackColor = White1; brBackColor = brWhite;
                    brForeColorTitle = brForeColorTitle_Print;
                    brDegree = brDegree_Print; pDegree = pDegree_Print;
                    pForeColorLip = pForeColorLip_Print;
                    brForeColorCasting = brForeColorCasting_Print;
                    pForeColorBoot = pForeColorBoot_Print;
                    frRatio_Locked = false; AboveBelow = 1;
                    // The printout always draws both inside sections, each with its own diameter's
                    // dimensions, then the top view and the elevation view.
                    Dimensions_Populate(double.Parse(myDMH_Choice), AboveBelow); Draw_Inside(g);
                    AboveBelow = 2; Dimensions_Populate(48, AboveBelow); Draw_Inside(g);
                    Draw_Plan(g); Draw_Elevation(g);
                    AboveBelow = 1; //RESET THIS TO DEFAULT AFTER PRINTING
                    break;
            }
        }
        //END OF COMMON LAYOUT
        //START OF MOUSE CLICK
        private void MouseDownXY(object sender, MouseEventArgs e)
        {
            // Left-button measuring works only while the distance label is visible, that is, in
            // the inside view.
            if (MouseDistance.Visible) {
                if (e.Button == MouseButtons.Left) 
                { 
                    // Refresh erases the previous measuring line before the new start point is
                    // taken.
                    Refresh();  
                    xMouse1 = e.X; yMouse1 = e.Y;
                    ps.X = e.X; ps.Y = e.Y; pe = ps;
                    MouseMeasureDist = 1;
                    MouseUpdateDistance();
                }
            }
        }
        private void MouseUpXY(object sender, MouseEventArgs e)
        {
            if (MouseDistance.Visible)
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Leaves the final line drawn until the next repaint. Resetting
                    // MouseMeasureDist freezes the label text.
                    Graphics g = this.CreateGraphics();
                    g.DrawLine(Pens.LightGreen, ps, pe); g.Dispose();
                    MouseMeasureDist = 0;
                }
            }
        }
        private void MouseMoveXY(object sender, MouseEventArgs e)
        {
            if (MouseDistance.Visible)
            {
                xMouse2 = e.X; yMouse2 = e.Y;
                if (e.Button == MouseButtons.Left)
                {
                    // Reversible lines are drawn with XOR, so repeating the old line erases it
                    // before the new one is drawn. They use screen coordinates, hence
                    // PointToScreen.
                    System.Windows.Forms.ControlPaint.DrawReversibleLine(this.PointToScreen(ps), this.PointToScreen(pe), Color.LightGreen);
                    //set the end point of the line to the new position of the pointer
                    pe = new Point(e.X, e.Y);
                    //draw the new line from the starting point to the new end point.
                    System.Windows.Forms.ControlPaint.DrawReversibleLine(this.PointToScreen(ps), this.PointToScreen(pe), Color.LightGreen);
                }
                MouseUpdateDistance();
            }
        }
        private void MouseUpdateDistance()
        {
            if (MouseDistance.Visible)
            {
                double Z;
                Z = 0;
                if (MouseMeasureDist == 1)
                {
                    if (frRatio > 0)
                    {
                        // Z works out to sqrt(dx²+dy²)/mRatio, the pixel distance divided by the
                        // drawing scale. For example, dx 30 and dy 40 give 50 pixels, and an
                        // mRatio of 2 gives 25. A zero result blanks the label.
                        Z = (xMouse2 - xMouse1) * (xMouse2 - xMouse1) / mRatio;
                        Z += (yMouse2 - yMouse1) * (yMouse2 - yMouse1) / mRatio;
                        Z = Math.Round(Math.Abs(Math.Sqrt(Z / mRatio)), 2);
                        MouseDistance.Text = "DISTANCE = " + Z.ToString() + "\""; if (Z == 0) MouseDistance.Text = "";
                    }
                }
            }
        }
        private void MeasureText(Graphics g, Font MeasuredFont)
        {
            // Callers set MeasuredString first and then read StringWidth or StringHeight.
            SizeF stringSize = g.MeasureString(MeasuredString, MeasuredFont);
            StringWidth = stringSize.Width; StringHeight = stringSize.Height;
        }
        //END OF MOUSE CLICK
        //FMD_PART INSIDE-MACHINE
        //START OF INSIDE FMD ELEVATION PORTION
        private void Draw_Inside(Graphics g)
        {
            // On screen, section 1 sits at x 541 with its base 160 above the form's bottom.
            // Section 2 is raised by Height_Below·frRatio, so Height_Below 80 at frRatio 2 moves
            // it 160 pixels up. On paper both are centred at Prt_Left+Prt_Width/2 from Prt_Height.
            if (DrawMode == DrawType.Screen) { 
                switch (AboveBelow)
                {
                    case 1: g.DrawString("EXPANDED INSIDE ELEVATION VIEW - " + DiameterChar + diameter1.ToString() + "\"", myFontT(8), brForeColorTitle, 516, 74); break;
                    case 2: g.DrawString("EXPANDED INSIDE ELEVATION VIEW - " + DiameterChar + diameter1.ToString() + "\" to " + DiameterChar + "48\"", myFontT(8), brForeColorTitle, 516, 74); break;
                }
                    switch (AboveBelow)
                    {
                        case 1: originX = 541; originY = Height - 160; break;
                        case 2: originX = 541; originY = Height - Height_Below * frRatio - 160; break;
                    }
            }
            else
            {
                switch (AboveBelow)
                {
                    case 1: originX = Prt_Left + (Prt_Width / 2); originY = Prt_Height; break;
                    case 2: originX = Prt_Left + (Prt_Width / 2); originY = Prt_Height - Height_Below * frRatio; break;
                }
            }
            // Degree lines, then parts, then holes, so each later layer draws over the earlier
            // ones.
            Draw_Inside_Degree_Lines(g);
            Draw_Inside_BaseRisers(g);
            Draw_Inside_Holes(g);
            // Mouse distances use frRatio as it stands after these drawing steps.
            mRatio = frRatio;
        }
        //END OF INSIDE FMD ELEVATION PORTION
    }
}
