/*
 * Draws two views of a stack of parts onto a Graphics, either on screen or on a printer page: a
 * side elevation built part by part from Parts, and an unrolled inside wall where degrees run left
 * to right and pipe holes from dtPIPEROWS are placed by degree and elevation. The methods share
 * form fields instead of parameters: frRatio scales drawing units, originX and originY act as a
 * moving pen, and frHeight carries heights between calls. Draw_Elevation clears frRatio_Locked,
 * and Draw_Inside_BaseRisers must run before Draw_Inside_Holes, which clips to the height it
 * leaves in frHeight.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;


namespace DRAVOLIX
{
    /// <summary>
    /// Drawing for DRAVOLIX Sizeit
    /// </summary>
    public partial class GARLAVIO_Form : System.Windows.Forms.Form
    {


        #region Circular Inside Elevation View with Degrees

        /// <summary>
        /// Draws the degree lines and labels of the expanded inside elevation view
        /// </summary>
        private void Draw_Inside_Degree_Lines(System.Drawing.Graphics g)
        {
            // Both ratios stay 0 unless AboveBelow is 1; the above view never recomputes frRatio
            // and uses whatever an earlier below pass left.
            float frRatio1 = 0;
            float frRatio2 = 0;

            if (DrawMode == DrawType.Screen)
            {
                if (AboveBelow == 1)
                {
                    // The screen budget is 240 units for the height and 44 for the circumference
                    // term; the printer branch uses 30 instead of 44, so a diameter-limited print
                    // is scaled smaller.
                    frRatio1 = 240 / Height_Below;
                    frRatio2 = 44 / (float)runDiameter * (float)piValue;

                    // MeasuredString is set before MeasureText and StringHeight is read after it,
                    // so the title's bottom lands on the bottom edge of the print area, Prt_Top +
                    // Prt_Height.
                    MeasuredString = "EXPANDED INSIDE ELEVATION VIEW";
                    MeasureText(g, myFontT(9));
                    g.DrawString(MeasuredString, myFontT(9), brBlack, originX, Prt_Top + Prt_Height - StringHeight);

                }
            }
            else //Printer
            {
                if (AboveBelow == 1)
                {
                    // On the printer the view starts 15 units right of the page's horizontal
                    // middle; originY is not set here and keeps the value left by earlier drawing.
                    originX = Prt_Left + Prt_Width / 2 + 15;

                    frRatio1 = 240 / Height_Below;
                    frRatio2 = 30 / (float)runDiameter * (float)piValue;

                    MeasuredString = "EXPANDED INSIDE ELEVATION VIEW";
                    MeasureText(g, myFontT(9));
                    g.DrawString(MeasuredString, myFontT(9), brBlack, originX, Prt_Top + Prt_Height - StringHeight);

                }

            }


            // The lock keeps the first scale computed until Draw_Elevation clears it, so a later
            // above pass and any repeat call reuse the same frRatio and both halves of the inside
            // view line up.
            if (AboveBelow == 1) // Only Do this for Below
            {
                if (frRatio_Locked == false)
                {
                    frRatio_Locked = true;
                    // The smaller of the two ratios wins, so the wall fits both limits. For
                    // example, a height of 120 gives 240/120 = 2. A diameter of 48 on screen gives
                    // 44/48*3.1416 ≈ 2.88. frRatio is then 2.
                    if (frRatio1 > frRatio2)
                        frRatio = frRatio2;
                    else
                        frRatio = frRatio1;
                }
            }



            // Steps through 0, 90, 180, 270 and 360. A degree maps to the arc length runDiameter *
            // piValue / 360 * i, times frRatio: with runDiameter 48, piValue 3.1416 and frRatio 2,
            // 90 degrees lands about 37.7 * 2 = 75.4 units right of originX.
            for (float i = 0; i <= 360; i = i + 90)
            {


                // Degree labels are drawn only in the below view, 5 units under originY.
                if (AboveBelow == 1)
                {
                    MeasuredString = i.ToString();
                    MeasureText(g, myFontT(8));
                    // The label is centred on its degree line by subtracting half of StringWidth,
                    // measured with the same myFontT(8) font it is drawn in.
                    g.DrawString(MeasuredString + DegreeChar, myFontT(8), brDegree, originX + ((float)runDiameter * (float)piValue / 360 * i) * frRatio - StringWidth / 2, originY + 5);
                }

                // 0 and 360 are skipped because they coincide with the left and right edges of the
                // wall rectangles drawn by Draw_Inside_BaseRisers.
                if ((i >= 90) & (i < 360)) //Not Visible
                {
                    if (AboveBelow == 1)
                    {
                        // Below lines run from originY up the full Height_Below, scaled.
                        g.DrawLine(pDegree, originX + ((float)runDiameter * (float)piValue / 360 * i) * frRatio, originY - Height_Below * frRatio, originX + ((float)runDiameter * (float)piValue / 360 * i) * frRatio, originY);
                    }
                    else //Draw Above
                    {
                        // Above lines cover only the band from Height_Reducer to Height_Reducer +
                        // Height_Above above originY, where the above sections are drawn.
                        g.DrawLine(pDegree, originX + ((float)runDiameter * (float)piValue / 360 * i) * frRatio, originY - Height_Reducer * frRatio, originX + ((float)runDiameter * (float)piValue / 360 * i) * frRatio, originY - (Height_Reducer + Height_Above) * frRatio);
                    }
                }
            }

        }


        /// <summary>
        /// Draws the Base and Risers
        /// </summary>
        private void Draw_Inside_BaseRisers(System.Drawing.Graphics g)
        {

            // Here frHeight accumulates unscaled part heights, unlike Draw_Elevation where it
            // holds one part's scaled height; after the loop it holds the total height of the
            // matching parts, which Draw_Inside_Holes reads for its clip rectangles.
            frHeight = 0;

            // Parts are taken in list order: each matching rectangle spans from the bottom up to
            // the running total, so later rectangles enclose earlier ones and only their top edges
            // and lip lines show as joints.
            for (int i = 0; i < Parts.Count; i++)
            {

                // Only parts whose Position_Type matches the view are drawn; with AboveBelow
                // neither 1 nor 2 nothing is drawn and frHeight stays 0.
                if ((AboveBelow == 1) && (((FMD_Part)Parts[i]).Position_Type == "Below"))
                {
                    frHeight = frHeight + (float)((FMD_Part)Parts[i]).P_HEIGHT;
                    // The width is the full circumference in drawing units, e.g. 48 * 3.1416 * 2 ≈
                    // 301.6.
                    g.DrawRectangle(pForeColor, originX, originY - frHeight * frRatio, frRatio * (float)runDiameter * (float)piValue, frHeight * frRatio);
                    // Each joint line is drawn runLipHeight below that section's top edge.
                    g.DrawLine(pForeColorLip, originX, originY - frHeight * frRatio + (float)runLipHeight * frRatio, originX + frRatio * (float)runDiameter * (float)piValue, originY - frHeight * frRatio + (float)runLipHeight * frRatio);

                }
                else if ((AboveBelow == 2) && (((FMD_Part)Parts[i]).Position_Type == "Above"))
                {
                    frHeight = frHeight + (float)((FMD_Part)Parts[i]).P_HEIGHT;
                    // Above parts are lifted by Height_Reducer * frRatio, the same offset the
                    // degree lines use, leaving a band between the below and above walls.
                    g.DrawRectangle(pForeColor, originX, originY - frHeight * frRatio - Height_Reducer * frRatio, frRatio * (float)runDiameter * (float)piValue, frHeight * frRatio);
                    g.DrawLine(pForeColorLip, originX, originY - frHeight * frRatio + (float)runLipHeight * frRatio - Height_Reducer * frRatio, originX + frRatio * (float)runDiameter * (float)piValue, originY - frHeight * frRatio + (float)runLipHeight * frRatio - Height_Reducer * frRatio);

                }

            }


        }

        /// <summary>
        /// Draws the pipe holes of the expanded inside elevation view
        /// </summary>
        private void Draw_Inside_Holes(System.Drawing.Graphics g)
        {

            // Each pipe row is handled on its own; if DEGREE, HOLESIZE or ELEVATION does not
            // parse, float.Parse throws before anything is drawn and the empty catch skips that
            // row.
            foreach (DataRow rDATA in dtPIPEROWS.Rows)
            {
                if (((AboveBelow == 1) && (rDATA["POSITION"].ToString() == "Below")) || ((AboveBelow == 2) && (rDATA["POSITION"].ToString() == "Above")))
                {


                    try
                    {
                        // DEGREE stays unscaled and becomes a position later as frRISER_DMH *
                        // piValue / 360 * frDEGREE; 90 degrees with frRISER_DMH 96 gives about
                        // 75.4 units.
                        float frDEGREE = float.Parse(rDATA["DEGREE"].ToString());
                        float frHOLESIZE = float.Parse(rDATA["HOLESIZE"].ToString()) * frRatio;
                        float frELEVATION = 0;
                        // In the above view the elevation is lowered by the below height:
                        // ELEVATION 150 with Height_Below 120 plots the hole 30 * frRatio above
                        // originY.
                        if (AboveBelow == 1)
                            frELEVATION = float.Parse(rDATA["ELEVATION"].ToString()) * frRatio;
                        else
                            frELEVATION = float.Parse(rDATA["ELEVATION"].ToString()) * frRatio - Height_Below * frRatio;

                        // frRISER_DMH is the diameter in drawing units; the unrolled wall is
                        // frRISER_DMH * piValue wide.
                        float frRISER_DMH = ((float)runDiameter) * frRatio;

                        // The hole width is a chord of the circle, and the ellipse width is the
                        // matching arc, 2 * asin(chord / diameter) * radius. With frRISER_DMH 96
                        // and frHOLESIZE 48, asin(0.5) ≈ 0.5236, giving 2 * 0.5236 * 48 ≈ 50.3
                        // units.
                        double myLENGTH = (2 * Math.Asin((double)frHOLESIZE / frRISER_DMH) * (frRISER_DMH / 2d));
                        float frLENGTH = System.Convert.ToSingle(myLENGTH);


                        // Remove clipping region and restore it 
                        g.ResetClip();
                        // For the degree-0 case the clip starts 5 units left of originX and
                        // reaches far past the right edge, so the label copy at 360 degrees is not
                        // cut at the wall's right edge.
                        g.SetClip(new System.Drawing.RectangleF(originX - 5, originY - frHeight * frRatio - (AboveBelow == 2 ? Height_Reducer * frRatio : 0), frRISER_DMH * (float)piValue * 360 + 5, frHeight * frRatio));
                        // Now do your drawing


                        MeasuredString = rDATA["HOLENUM"].ToString();
                        // StringWidth and StringHeight from this measurement centre the hole
                        // number on the hole's centre, frHOLESIZE / 2 above the hole's bottom at
                        // frELEVATION.
                        MeasureText(g, myFontT(8));


                        // 0 and 360 degrees are the same line on the unrolled wall, so a hole at 0
                        // gets its number at both edges; the compare is exact, so 0.1 takes the
                        // other branch.
                        if (frDEGREE == 0)
                        {
                            // The background-coloured rectangle blanks the degree and joint lines
                            // behind the text before the number is drawn on it.
                            g.FillRectangle(brBackColor, originX + (frRISER_DMH * (float)piValue / 360 * frDEGREE) - StringWidth / 2, originY - frELEVATION - frHOLESIZE / 2 - StringHeight / 2, StringWidth, StringHeight);
                            g.DrawString(MeasuredString, myFontT(8), brForeColor, originX + (frRISER_DMH * (float)piValue / 360 * frDEGREE) - StringWidth / 2, originY - frELEVATION - frHOLESIZE / 2 - StringHeight / 2);

                            g.FillRectangle(brBackColor, originX + (frRISER_DMH * (float)piValue / 360 * (frDEGREE + 360)) - StringWidth / 2, originY - frELEVATION - frHOLESIZE / 2 - StringHeight / 2, StringWidth, StringHeight);
                            g.DrawString(MeasuredString, myFontT(8), brForeColor, originX + (frRISER_DMH * (float)piValue / 360 * (frDEGREE + 360)) - StringWidth / 2, originY - frELEVATION - frHOLESIZE / 2 - StringHeight / 2);
                        }
                        else 
                        {
                            // Clip drawing to clipping region
                            g.ResetClip();
                            // Other degrees clip the label to the wall rectangle itself, so a
                            // number near an edge is cut there instead of spilling outside.
                            g.SetClip(new System.Drawing.RectangleF(originX, originY - frHeight * frRatio - (AboveBelow == 2 ? Height_Reducer * frRatio : 0), frRISER_DMH * (float)piValue, frHeight * frRatio));

                            g.FillRectangle(brBackColor, originX + (frRISER_DMH * (float)piValue / 360 * frDEGREE) - StringWidth / 2, originY - frELEVATION - frHOLESIZE / 2 - StringHeight / 2, StringWidth, StringHeight);
                            g.DrawString(MeasuredString, myFontT(8), brForeColor, originX + (frRISER_DMH * (float)piValue / 360 * frDEGREE) - StringWidth / 2, originY - frELEVATION - frHOLESIZE / 2 - StringHeight / 2);

                        }

                        g.ResetClip();


                        // The holes are clipped to the same wall rectangle Draw_Inside_BaseRisers
                        // drew from frHeight, raised by Height_Reducer in the above view.
                        if (AboveBelow == 1)
                            g.SetClip(new System.Drawing.RectangleF(originX, originY - frHeight * frRatio, frRISER_DMH * (float)piValue, frHeight * frRatio));
                        else
                            g.SetClip(new System.Drawing.RectangleF(originX, originY - frHeight * frRatio - Height_Reducer * frRatio, frRISER_DMH * (float)piValue, frHeight * frRatio));


                        // The ellipse's bottom rests frELEVATION above originY and its height is
                        // the hole size; its width is the arc length, centred on the degree
                        // position.
                        g.DrawEllipse(pForeColor, originX + (frRISER_DMH * (float)piValue / 360 * frDEGREE) - frLENGTH / 2, originY - frHOLESIZE - frELEVATION, frLENGTH, frHOLESIZE);
                        // This copy, shifted by 360 degrees, lies past the right edge; through the
                        // clip it shows only the part of a hole near 0 degrees that runs off the
                        // left edge, wrapping it onto the right edge.
                        g.DrawEllipse(pForeColor, originX + (frRISER_DMH * (float)piValue / 360 * (frDEGREE + 360)) - frLENGTH / 2, originY - frHOLESIZE - frELEVATION, frLENGTH, frHOLESIZE);





                        // Resetting here and again after the try leaves no clip set for later
                        // drawing, whether the row drew fully or threw part way.
                        g.ResetClip();

                    }
                    catch
                    {
                    }

                    g.ResetClip();
                }

            }
        
        }

        /// <summary>
        /// Converts a dimension to drawing units with whatever frRatio holds at the call, e.g.
        /// Value 16 with frRatio 2 returns 32.
        /// </summary>
        private float myRatio(double Value)
        {
            return (float)Value * frRatio;
        }



        /// <summary>
        /// Draws the elevation view
        /// </summary>
        private void Draw_Elevation(System.Drawing.Graphics g)
        {

            // double.Parse throws if myDMH_Choice is not numeric; set 1 is filled from the chosen
            // diameter and set 2 from 48, the size the title names when UseReducer is set.
            Dimensions_Populate(double.Parse(myDMH_Choice),1);
            Dimensions_Populate(48, 2);


            // The height used for scaling counts base, riser and reducer parts only; cones, tops
            // and platforms add nothing. A reducer also adds lipHeight2, because
            // Draw_Elevation_Reducer moves originY up by its height plus its top lip.
            frHeight = 0;
            for (int i = 0; i < Parts.Count; i++)
            {
                if ((((FMD_Part)Parts[i]).P_PARTTYPE == "B") || (((FMD_Part)Parts[i]).P_PARTTYPE == "R") || (((FMD_Part)Parts[i]).P_PARTTYPE == "RED"))
                {
                    frHeight = frHeight + (float)((FMD_Part)Parts[i]).P_HEIGHT;
                }

                if ((((FMD_Part)Parts[i]).P_PARTTYPE == "RED"))
                {
                    frHeight = frHeight + (float)lipHeight2;
                }
            }



            float frRatio1;
            float frRatio2;

            frRatio1 = 0;
            frRatio2 = 0;
            if (DrawMode == DrawType.Screen)
            {
                // On screen the scale is the smaller of 240 over the total height and 200 over
                // diameter1: height 120 and diameter 48 give 2 and about 4.17, so frRatio is 2. On
                // the printer frRatio keeps its current value.
                frRatio1 = 240 / frHeight;
                frRatio2 = 200 / (float)diameter1;
                if (frRatio1 > frRatio2)
                    frRatio = frRatio2;
                else
                    frRatio = frRatio1;
            }



            // Clearing the lock makes the next below pass of Draw_Inside_Degree_Lines compute a
            // fresh inside-view scale and overwrite frRatio.
            frRatio_Locked = false;

            frHeight = 0;
            frHeight_Flat_Top = 0;

            // These scaled values are fixed with the frRatio chosen above for the rest of this
            // pass, even if frRatio changes later.
            scaledDiameter1 = myRatio(diameter1);
            scaledLipDiameter1 = myRatio(lipDiameter1);
            scaledLipHeight1 = myRatio(lipHeight1);
            // The lip offset is the flat shoulder between the outer face and the lip's jaw. With
            // wallThickness1 5, lipDiameter1 50, diameter1 48 and lipJawWidth1 1 it is 5 - 1 - 1 =
            // 3, and the top profile 3 + 1 + 50 + 1 + 3 = 58 matches the outer width 2 * 5 + 48.
            scaledLipOffset1 = myRatio(wallThickness1 - ((lipDiameter1 - diameter1) / 2) - lipJawWidth1);
            scaledWall1 = myRatio(wallThickness1);
            scaledBase1 = myRatio(Base1);
            scaledTopTH1 = myRatio(TopTH1);
            scaledLipJawWidth1 = myRatio(lipJawWidth1);


            // The scaled* values without a set number describe the section now being stacked on.
            // They start as the lower set, and Draw_Elevation_Reducer switches them to the upper set.
            scaledDiameter = scaledDiameter1;
            scaledLipDiameter = scaledLipDiameter1;
            scaledLipHeight = scaledLipHeight1;
            scaledLipOffset = scaledLipOffset1;
            scaledWall = scaledWall1;
            scaledBase = scaledBase1;
            scaledTopTH = scaledTopTH1;
            scaledLipJawWidth = scaledLipJawWidth1;

            // Set 2 is scaled too, though Draw_Elevation_Reducer takes only scaledBase2 from it
            // and scales its other set-2 values itself.
            scaledDiameter2 = myRatio(diameter2);
            scaledLipDiameter2 = myRatio(lipDiameter2);
            scaledLipHeight2 = myRatio(lipHeight2);
            scaledLipOffset2 = myRatio(wallThickness2 - ((lipDiameter2 - diameter2) / 2) - lipJawWidth2);
            scaledWall2 = myRatio(wallThickness2);
            scaledBase2 = myRatio(Base2);
            scaledTopTH2 = myRatio(TopTH2);
            scaledLipJawWidth2 = myRatio(lipJawWidth2);


            // On screen the title sits at the fixed point 516, 74; the printer gets its own
            // caption in the else branch below.
            if (DrawMode == DrawType.Screen)
                g.DrawString("ELEVATION VIEW - " + DiameterChar + diameter1.ToString() + "\"" + ((UseReducer) ? " to " + DiameterChar + "48\"" : ""), myFontT(8),
                    brForeColorTitle, 516, 74);



            if (DrawMode == DrawType.Screen)
            {
                // On screen the bottom of the stack sits 160 units above the form's bottom edge;
                // on the printer originY is pushed down by scaledBase, so the base's inside floor
                // line falls at Prt_Height.
                originX = 630;
                originY = this.Height - 160;
            }
            else //Printer
            {
                originX = Prt_Left;
                originY = Prt_Height + scaledBase;

                MeasuredString = "Elevation View";
                MeasureText(g, myFontT(9));
                g.DrawString(MeasuredString, myFontT(9), brBlack, originX, Prt_Top + Prt_Height - StringHeight);

            }

            frHeight_Flat_Top = 0;
            // Parts must be listed bottom to top: each drawer draws at the current originX and
            // originY and then moves them up, and some inward, for the next part. Types not in the
            // switch are skipped without moving the origin.
            for (int i = 0; i < Parts.Count; i++)
            {
                // frHeight is set to this part's scaled height before each drawer, which reads it
                // instead of taking a parameter.
                frHeight = myRatio(((FMD_Part)Parts[i]).P_HEIGHT);
                switch (((FMD_Part)Parts[i]).P_PARTTYPE)
                {
                    case "B":
                        Draw_Elevation_Base(g);
                        break;
                    case "RED":
                        Draw_Elevation_Reducer(g);
                        break;
                    case "R":
                        Draw_Elevation_Riser(g);
                        break;
                    case "SP":
                        Draw_Elevation_Safety_Platform(g,26);
                        break;
                    case "CC":
                        Draw_Elevation_Cone_Concentric(g);
                        // Only a cone whose P_DESC matches this exact text also gets a casting
                        // drawn on it; other cones of the same type do not.
                        if (((FMD_Part)Parts[i]).P_DESC == "ConCone Ring 2.5'")
                            Draw_Elevation_Casting(g,26, "Ring & Cover", 2 * frRatio);
                        break;
                    case "CE":
                        Draw_Elevation_Cone_Eccentric(g);
                        if (((FMD_Part)Parts[i]).P_DESC == "EccCone Ring 3.5'")
                            Draw_Elevation_Casting(g, 26, "Ring & Cover", 2 * frRatio);
                        break;
                    case "RDSQ":
                        Draw_Elevation_RDSQ(g);
                        break;
                    case "FT":
                        Draw_Elevation_Flat_Top(g);
                        break;
                    case "PT":
                        Draw_Elevation_Pedestal_Top(g);
                        break;
                }
                    
            }

        }



        /// <summary>
        /// Draws the bottom section from the set-1 fields regardless of the current scaled values;
        /// originY is the underside of the base on entry and frHeight the part's scaled height.
        /// </summary>
        private void Draw_Elevation_Base(System.Drawing.Graphics g)
        {

            // The base outline runs up the outer wall, across the male lip at the top, and down
            // the far side. scaledBase1 is the solid floor below the inside bottom line.
            g.DrawLine(pForeColor, originX, originY, originX, originY - frHeight - scaledBase1 + scaledLipHeight1);
            g.DrawLine(pForeColor, originX, originY - frHeight - scaledBase1 + scaledLipHeight1, originX + scaledLipOffset1, originY - frHeight - scaledBase1 + scaledLipHeight1);
            g.DrawLine(pForeColor, originX + scaledLipOffset1, originY - frHeight - scaledBase1 + scaledLipHeight1, originX + scaledLipOffset1 + scaledLipJawWidth1, originY - frHeight - scaledBase1);
            g.DrawLine(pForeColor, originX + scaledLipOffset1 + scaledLipJawWidth1, originY - frHeight - scaledBase1, originX + scaledLipOffset1 + scaledLipJawWidth1 + scaledLipDiameter1, originY - frHeight - scaledBase1);
            g.DrawLine(pForeColor, originX + scaledLipOffset1 + scaledLipJawWidth1 + scaledLipDiameter1, originY - frHeight - scaledBase1, originX + scaledWall1 * 2 + scaledDiameter1 - scaledLipOffset1, originY + scaledLipHeight1 - frHeight - scaledBase1);
            g.DrawLine(pForeColor, originX + scaledWall1 * 2 + scaledDiameter1 - scaledLipOffset1, originY + scaledLipHeight1 - frHeight - scaledBase1, originX + scaledWall1 * 2 + scaledDiameter1, originY + scaledLipHeight1 - frHeight - scaledBase1);
            g.DrawLine(pForeColor, originX + scaledWall1 * 2 + scaledDiameter1, originY + scaledLipHeight1 - frHeight - scaledBase1, originX + scaledWall1 * 2 + scaledDiameter1, originY);
            g.DrawLine(pForeColor, originX + scaledWall1 * 2 + scaledDiameter1, originY, originX, originY);

            // The lip-coloured line marks the joint across the full lip width, from one shoulder
            // to the other.
            g.DrawLine(pForeColorLip, originX + scaledLipOffset1, originY - frHeight - scaledBase1 + scaledLipHeight1, originX + scaledLipOffset1 + scaledLipJawWidth1 * 2 + scaledLipDiameter1, originY - frHeight - scaledBase1 + scaledLipHeight1);

            // The three inner lines outline the cavity: walls scaledWall1 in from each outer face,
            // rising from the floor at scaledBase1 above the underside to the lip's shoulder
            // level.
            g.DrawLine(pForeColor, originX + scaledWall1, originY - scaledBase1, originX + scaledWall1, originY - frHeight - scaledBase1);
            g.DrawLine(pForeColor, originX + scaledWall1 + scaledDiameter1, originY - frHeight - scaledBase1, originX + scaledWall1 + scaledDiameter1, originY - scaledBase1);
            g.DrawLine(pForeColor, originX + scaledWall1 + scaledDiameter1, originY - scaledBase1, originX + scaledWall1, originY - scaledBase1);



            // The next section starts at the top of the lip, frHeight + scaledBase1 above the bottom.
            originY = originY - frHeight - scaledBase1;
        }

        /// <summary>
        /// Draws a riser with the current scaled values: a joint profile at its top and the same
        /// profile at its bottom, where it meets the lip of the part below.
        /// </summary>
        private void Draw_Elevation_Riser(System.Drawing.Graphics g)
        {

            // A riser's bottom edge is drawn scaledLipHeight below originY, nesting into the joint
            // of the section beneath it.
            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX, originY - frHeight + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight - frHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX, originY - frHeight + scaledLipHeight, originX + scaledLipOffset, originY - frHeight + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY - frHeight + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY - frHeight, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY - frHeight, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight - frHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight - frHeight);
            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY - frHeight + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY - frHeight + scaledLipHeight);
            // The bottom edge repeats the top profile frHeight lower, so it fits onto the lip of
            // the section underneath.
            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX + scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);
            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY + scaledLipHeight);
            // The inner walls span only this part's own height, originY to originY - frHeight.
            g.DrawLine(pForeColor, originX + scaledWall, originY, originX + scaledWall, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall + scaledDiameter, originY - frHeight, originX + scaledWall + scaledDiameter, originY);



            // Moving up exactly frHeight puts the next part's bottom profile onto this part's top
            // profile.
            originY -= frHeight;
        }


        /// <summary>
        /// Draws a closed section with a flat top at frHeight and the usual joint profile at the
        /// bottom, plus four lip-coloured verticals placed symmetrically about the centre line;
        /// originX is not moved.
        /// </summary>
        private void Draw_Elevation_RDSQ(System.Drawing.Graphics g)
        {

            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX, originY - frHeight);
            g.DrawLine(pForeColor, originX, originY - frHeight, originX + scaledWall * 2 + scaledDiameter, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter, originY - frHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);

            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX + scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);
            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY + scaledLipHeight);


            // The centre line is originX + scaledWall + scaledDiameter / 2; with frRatio 2 the
            // inner pair sits 27.5 units either side of it and the outer pair 36.
            g.DrawLine(pForeColorLip, originX + scaledWall + scaledDiameter / 2 - 13.75f * frRatio, originY, originX + scaledWall + scaledDiameter / 2 - 13.75f * frRatio, originY - frHeight);
            g.DrawLine(pForeColorLip, originX + scaledWall + scaledDiameter / 2 + 13.75f * frRatio, originY, originX + scaledWall + scaledDiameter / 2 + 13.75f * frRatio, originY - frHeight);

            g.DrawLine(pForeColorLip, originX + scaledWall + scaledDiameter / 2 - 18 * frRatio, originY, originX + scaledWall + scaledDiameter / 2 - 18 * frRatio, originY - frHeight);
            g.DrawLine(pForeColorLip, originX + scaledWall + scaledDiameter / 2 + 18 * frRatio, originY, originX + scaledWall + scaledDiameter / 2 + 18 * frRatio, originY - frHeight);

            originY -= frHeight;


        }

        /// <summary>
        /// Same outline as Draw_Elevation_RDSQ without the inner verticals, but it moves originX
        /// and stores its height in frHeight_Flat_Top, which Draw_Elevation resets to 0 at the
        /// start of each pass.
        /// </summary>
        private void Draw_Elevation_Flat_Top(System.Drawing.Graphics g)
        {

            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX, originY - frHeight);
            g.DrawLine(pForeColor, originX, originY - frHeight, originX + scaledWall * 2 + scaledDiameter, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter, originY - frHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);

            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX + scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);
            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY + scaledLipHeight);



            // Moving originX in by scaledWall puts every later part's left edge at this part's
            // inside face.
            originX = originX + scaledWall;
            originY -= frHeight;

            frHeight_Flat_Top = frHeight;


        }


        /// <summary>
        /// Draws the step from set 1 to set 2: the body and bottom joint use the lower section's
        /// sizes, the top lip is sized from set 2, and afterwards the current scaled values
        /// describe the smaller section.
        /// </summary>
        private void Draw_Elevation_Reducer(System.Drawing.Graphics g)
        {

            // Set-2 sizes are scaled here with the current frRatio instead of reusing the scaled
            // set-2 fields.
            float reducerLipDiameter = (float)lipDiameter2 * frRatio;
            float reducerLipHeight = (float)lipHeight2 * frRatio;
            float reducerLipOffset = (float)lipOffset2 * frRatio;
            float reducerWall = (float)wallThickness2 * frRatio;
            float reducerTopTH = (float)TopTH2 * frRatio;
            float reducerLipJawWidth = (float)lipJawWidth2 * frRatio;
            float reducerDiameter = (float)diameter2 * frRatio;

            // Half of how much wider the lip is than the opening; lipDiameter2 50 and diameter2 48
            // at frRatio 2 give (100 - 96) / 2 = 2 units.
            float frReducer_Diff = (reducerLipDiameter - reducerDiameter) / 2;


            g.DrawLine(pForeColor, originX, originY + scaledLipHeight1, originX, originY - frHeight);
            // The top runs flat from the outer face to the new lip's jaw, which starts
            // frReducer_Diff + reducerLipJawWidth left of the lower inside face at scaledWall1, so
            // the lip is placed from the left inside face, not the centre.
            g.DrawLine(pForeColor, originX, originY - frHeight, originX + scaledWall1 - frReducer_Diff - reducerLipJawWidth, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall1 - frReducer_Diff - reducerLipJawWidth, originY - frHeight, originX + scaledWall1 - frReducer_Diff, originY - frHeight - reducerLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall1 - frReducer_Diff, originY - frHeight - reducerLipHeight, originX + scaledWall1 - frReducer_Diff + reducerLipDiameter, originY - frHeight - reducerLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall1 - frReducer_Diff, originY - frHeight - reducerLipHeight, originX + scaledWall1 - frReducer_Diff + reducerLipDiameter, originY - frHeight - reducerLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall1 - frReducer_Diff + reducerLipDiameter, originY - frHeight - reducerLipHeight, originX + scaledWall1 + reducerDiameter + frReducer_Diff + reducerLipJawWidth, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall1 + reducerDiameter + frReducer_Diff + reducerLipJawWidth, originY - frHeight, originX + scaledWall1 * 2 + scaledDiameter1, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall1 * 2 + scaledDiameter1, originY - frHeight, originX + scaledWall1 * 2 + scaledDiameter1, originY + scaledLipHeight1);
            // The inner walls of the reduced opening start at the lower inside face and stand
            // reducerDiameter apart, rising from originY to the top of the lip.
            g.DrawLine(pForeColor, originX + scaledWall1, originY - frHeight - reducerLipHeight, originX + scaledWall1, originY);
            g.DrawLine(pForeColor, originX + scaledWall1 + reducerDiameter, originY - frHeight - reducerLipHeight, originX + scaledWall1 + reducerDiameter, originY);

            g.DrawLine(pForeColorLip, originX + scaledWall1 - frReducer_Diff - reducerLipJawWidth, originY - frHeight, originX + scaledWall1 + reducerDiameter + frReducer_Diff + reducerLipJawWidth, originY - frHeight);

            // The bottom joint profile still uses the current scaled values, those of the section
            // below, before they are switched.
            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX + scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);
            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY + scaledLipHeight);


            // From here every later drawer uses the set-2 sizes, so parts stacked on the reducer
            // are drawn at the smaller size.
            scaledDiameter = reducerDiameter;
            scaledLipDiameter = reducerLipDiameter;
            scaledLipHeight = reducerLipHeight;
            scaledLipOffset = reducerLipOffset;
            scaledWall = reducerWall;
            scaledBase = scaledBase2;
            scaledTopTH = reducerTopTH;
            scaledLipJawWidth = reducerLipJawWidth;

            // The smaller sections are shifted so their inside face lines up with the lower inside
            // face: the new originX is the old one plus scaledWall1 minus the upper wall thickness.
            originX = originX + scaledWall1 - reducerWall;
            // The next part starts at the top of the new lip, reducerLipHeight above the body
            // height, which is why Draw_Elevation adds lipHeight2 per reducer when scaling.
            originY = originY - frHeight - reducerLipHeight;
        }



        /// <summary>
        /// Draws a cone with a flat top, then moves originX 16 units in, to the left edge of the
        /// top opening that runs from 16 to 42.
        /// </summary>
        private void Draw_Elevation_Cone_Concentric(System.Drawing.Graphics g)
        {
            // The concentric cone outline uses fixed offsets of 8, 50, 16, 42 and 53 drawing
            // units, not scaled section dimensions. The shape does not follow the section's diameter.
            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX, originY - 3 * frRatio);
            // The outer face rises to 3 units above originY, then slopes in to 8 units across, 2
            // units below the top.
            g.DrawLine(pForeColor, originX, originY - 3 * frRatio, originX + 8 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 8 * frRatio, originY - frHeight + 2 * frRatio, originX + 8 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 8 * frRatio, originY - frHeight, originX + 50 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 50 * frRatio, originY - frHeight, originX + 50 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 50 * frRatio, originY - frHeight + 2 * frRatio, originX + scaledWall * 2 + scaledDiameter, originY - 3 * frRatio);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter, originY - 3 * frRatio, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);

            // The inner face rises to 2 units above originY and slopes to 16; the top opening from
            // 16 to 42 is 26 units wide, the same 26 that Draw_Elevation passes to
            // Draw_Elevation_Casting.
            g.DrawLine(pForeColor, originX + scaledWall, originY + scaledLipHeight, originX + scaledWall, originY - 2 * frRatio);
            g.DrawLine(pForeColor, originX + scaledWall, originY - 2 * frRatio, originX + 16 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 16 * frRatio, originY - frHeight + 2 * frRatio, originX + 16 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 16 * frRatio, originY - frHeight + 2 * frRatio, originX + 42 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 42 * frRatio, originY - frHeight + 2 * frRatio, originX + 42 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 42 * frRatio, originY - frHeight + 2 * frRatio, originX + 53 * frRatio, originY - 2 * frRatio);
            g.DrawLine(pForeColor, originX + 53 * frRatio, originY - 2 * frRatio, originX + 53 * frRatio, originY);


            // originX moves to the opening's left edge and originY to the top, which is where
            // Draw_Elevation_Casting, called right after for the matching P_DESC, starts.
            originX = originX + myRatio(16);
            originY -= frHeight;
        }

        /// <summary>
        /// Draws a cone whose left outer face is vertical for the full height while the right face
        /// slopes in, so the top opening from 8 to 34 sits to the left; originX then moves 8 units
        /// in.
        /// </summary>
        private void Draw_Elevation_Cone_Eccentric(System.Drawing.Graphics g)
        {
            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX, originY - frHeight);
            
            g.DrawLine(pForeColor, originX, originY - frHeight, originX + 42 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 42 * frRatio, originY - frHeight, originX + 42 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 42 * frRatio, originY - frHeight + 2 * frRatio, originX + scaledWall * 2 + scaledDiameter, originY - 3 * frRatio);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter, originY - 3 * frRatio, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);

            // The inner left face slopes from the wall thickness at originY to 8 units in, 2 below
            // the top; the right inner face slopes from 34 down to the inside face at scaledWall +
            // scaledDiameter.
            g.DrawLine(pForeColor, originX + scaledWall, originY, originX + 8 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 8 * frRatio, originY - frHeight + 2 * frRatio, originX + 8 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 8 * frRatio, originY - frHeight + 2 * frRatio, originX + 34 * frRatio, originY - frHeight + 2 * frRatio);
            g.DrawLine(pForeColor, originX + 34 * frRatio, originY - frHeight + 2 * frRatio, originX + 34 * frRatio, originY - frHeight);
            g.DrawLine(pForeColor, originX + 34 * frRatio, originY - frHeight + 2 * frRatio, originX + scaledWall + scaledDiameter, originY);
            
            
            originX = originX + myRatio(8);
            originY -= frHeight;

        }

        /// <summary>
        /// Draws a riser-like section with joint profiles at top and bottom but only the right
        /// inner face, plus a line xSizeOpening units left of that face; originX is not moved.
        /// </summary>
        private void Draw_Elevation_Safety_Platform(System.Drawing.Graphics g, double xSizeOpening)
        {
            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX, originY - frHeight + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight - frHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);

            g.DrawLine(pForeColor, originX, originY - frHeight + scaledLipHeight, originX + scaledLipOffset, originY - frHeight + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY - frHeight + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY - frHeight, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY - frHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY - frHeight, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight - frHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight - frHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight - frHeight);

            g.DrawLine(pForeColor, originX, originY + scaledLipHeight, originX + scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth, originY, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY);
            g.DrawLine(pForeColor, originX + scaledLipOffset + scaledLipJawWidth + scaledLipDiameter, originY, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight);
            g.DrawLine(pForeColor, originX + scaledWall * 2 + scaledDiameter - scaledLipOffset, originY + scaledLipHeight, originX + scaledWall * 2 + scaledDiameter, originY + scaledLipHeight);

            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY - frHeight + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY - frHeight + scaledLipHeight);
            g.DrawLine(pForeColorLip, originX + scaledLipOffset, originY + scaledLipHeight, originX + scaledLipOffset + scaledLipJawWidth * 2 + scaledLipDiameter, originY + scaledLipHeight);


        
            g.DrawLine(pForeColorLip, originX + scaledWall + scaledDiameter, originY, originX + scaledWall + scaledDiameter, originY - frHeight);
            // With xSizeOpening 26 and frRatio 2, this line sits 52 units left of the right inside
            // face.
            g.DrawLine(pForeColorLip, originX + scaledWall + scaledDiameter - (float)xSizeOpening * frRatio, originY, originX + scaledWall + scaledDiameter - (float)xSizeOpening * frRatio, originY - frHeight);




            // Like a riser, the next part starts frHeight higher.
            originY -= frHeight;
        }

        #endregion
    }
}
