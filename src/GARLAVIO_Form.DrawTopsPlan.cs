/*
 * Draws pieces of a structure drawing onto a Graphics surface, for the screen or a print page
 * depending on DrawMode: an elevation pedestal top outline, casting shapes, and a plan view made
 * of a ticked circle, one radial line per row of dtPIPEROWS, and degree labels. The methods share
 * form fields rather than parameters: originX/originY anchor each shape, frRatio scales unscaled
 * units, and the dRun/dRise/fRun/fRise fields are scratch values overwritten on every call.
 * Draw_Plan must run before Draw_Plan_Holes and Draw_Plan_Degree, because it sets ProRadius, xRun
 * and yRise, which they draw from. Draw_Elevation_Pedestal_Top moves originY up by frHeight, so
 * the next elevation shape stacks above it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVOLIX
{
    public partial class GARLAVIO_Form : Form
    {
        /// <summary>
        /// Outlines a pedestal top across the full outside width (two walls plus the diameter),
        /// from originY up to h1 + h2, with a bottom edge notched at both ends and at the centre up
        /// to height h2.
        /// </summary>
        private void Draw_Elevation_Pedestal_Top(Graphics g)
        {
            // Section diameters of 120 and 144, in unscaled units, get no pedestal top. The origin
            // is then also left unchanged.
            if (Convert.ToInt16(scaledDiameter / frRatio) == 120 | Convert.ToInt16(scaledDiameter / frRatio) == 144) return;

            float h1 = 0f;
            float h2 = 0f;
            // Any other diameter leaves both heights at 0, so the outline is drawn flat.
            switch ((int)runDiameter)
            {
                case 48: h1 = 6f; h2 = 6f; break;
                case 60: h1 = 8f; h2 = 8f; break;
                case 72: h1 = 8f; h2 = 8f; break;
                case 84: h1 = 8f; h2 = 7f; break;
                case 96: h1 = 8f; h2 = 12f; break;
            }

            // Scales to drawing units; with frRatio 2 the 96 case becomes 16 and 24, so the top
            // edge sits 40 above originY.
            h1 *= frRatio;
            h2 *= frRatio;

            // Left side, top edge and right side; the right edge is at originX + 2·scaledWall +
            // scaledDiameter.
            g.DrawLine(pForeColor, originX, originY, originX, originY - h1 - h2);
            g.DrawLine(pForeColor, originX + scaledWall * 2f + scaledDiameter, originY - h1 - h2, originX, originY - h1 - h2);
            g.DrawLine(pForeColor, originX + scaledWall * 2f + scaledDiameter, originY - h1 - h2, originX + scaledWall * 2f + scaledDiameter, originY);
            // Bottom contour traced right to left: 7 units in, a slant up to height h2 at 9 units
            // in, then a centre notch whose sloped sides run from ±6 at h2 to ±5 at originY around
            // originX + scaledWall + scaledDiameter/2, then a mirrored step back to originX.
            g.DrawLine(pForeColor, originX + scaledWall * 2f + scaledDiameter, originY, originX + scaledWall * 2f + scaledDiameter - 7f * frRatio, originY);
            g.DrawLine(pForeColor, originX + scaledWall * 2f + scaledDiameter - 7f * frRatio, originY, originX + scaledWall * 2f + scaledDiameter - 9f * frRatio, originY - h2);
            g.DrawLine(pForeColor, originX + scaledWall + scaledDiameter / 2f + 6f * frRatio, originY - h2, originX + scaledWall * 2f + scaledDiameter - 9f * frRatio, originY - h2);
            g.DrawLine(pForeColor, originX + scaledWall + scaledDiameter / 2f + 6f * frRatio, originY - h2, originX + scaledWall + scaledDiameter / 2f + 5f * frRatio, originY);
            g.DrawLine(pForeColor, originX + scaledWall + scaledDiameter / 2f - 5f * frRatio, originY, originX + scaledWall + scaledDiameter / 2f + 5f * frRatio, originY);
            g.DrawLine(pForeColor, originX + scaledWall + scaledDiameter / 2f - 6f * frRatio, originY - h2, originX + scaledWall + scaledDiameter / 2f - 5f * frRatio, originY);
            g.DrawLine(pForeColor, originX + scaledWall + scaledDiameter / 2f - 6f * frRatio, originY - h2, originX + 9f * frRatio, originY - h2);
            g.DrawLine(pForeColor, originX + 9f * frRatio, originY - h2, originX + 7f * frRatio, originY);
            g.DrawLine(pForeColor, originX, originY, originX + 7f * frRatio, originY);

            // Shifts by frHeight rather than by h1 + h2, so the next shape starts frHeight higher
            // whatever heights were drawn.
            originY -= frHeight;
        }

        /// <summary>
        /// Width comes from myRatio(xValue) and the part name picks the shape; names other than the
        /// three listed draw nothing.
        /// </summary>
        private void Draw_Elevation_Casting(Graphics g, double xValue, string xPart, double xValueHeight)
        {
            float w = myRatio(xValue);
            switch (xPart)
            {
                // Ring & Cover leaves the switch and reaches the shared drawing code below, while
                // the grate cases draw and return.
                case "Ring & Cover":
                    break;
                case "Grate & Frame":
                case "Grate, Frame & Hood":
                    // Grate is centred on originX + scaledDiameter/2 and fills frHeight above
                    // originY; with scaledDiameter 60 and w 30 it spans originX+15 to originX+45.
                    // Its lips then run frHeight_Flat_Top down from each side.
                    g.FillRectangle(brForeColorCasting, originX + scaledDiameter / 2f - w / 2f, originY - frHeight, w, frHeight);
                    g.DrawLine(pForeColorLip, originX + scaledDiameter / 2f - w / 2f, originY, originX + scaledDiameter / 2f - w / 2f, originY + frHeight_Flat_Top);
                    g.DrawLine(pForeColorLip, originX + scaledDiameter / 2f + w / 2f, originY, originX + scaledDiameter / 2f + w / 2f, originY + frHeight_Flat_Top);
                    return;
                default:
                    return;
            }
            // Ring & Cover bar is left-aligned at originX with a fixed thickness of 6 scaled
            // units; its top is xValueHeight above originY, and xValueHeight is used without
            // frRatio.
            g.FillRectangle(brForeColorCasting, originX, originY - (float)xValueHeight, w, 6f * frRatio);
            if (frHeight_Flat_Top > 0f)
            {
                g.DrawLine(pForeColorLip, originX, originY, originX, originY + frHeight_Flat_Top);
                g.DrawLine(pForeColorLip, originX + w, originY, originX + w, originY + frHeight_Flat_Top);
            }
        }

        private void Draw_Plan(Graphics g)
        {
            if (DrawMode == DrawType.Screen)
                g.DrawString("ANGLES VIEW - " + DiameterChar + diameter1.ToString() + "\"", myFontT(8f), brForeColorTitle, 516f, 74f);

            // Screen places a 150-wide circle to the right of the form centre, where Width/2 is
            // integer division before the float math; print places a 90-wide circle 200 in from
            // the print left and 60 plus its diameter above the page bottom.
            if (DrawMode == DrawType.Screen)
            {
                ProDiameter = 150f;
                originX = Width / 2 - ProDiameter / 2f + 255f;
                originY = Height / 2 - ProDiameter / 2f;
            }
            else
            {
                ProDiameter = 90f;
                originX = Prt_Left + 200f;
                originY = Prt_Height + Prt_Top - ProDiameter - 60f;
            }

            // xRun/yRise is the circle centre and ProRadius its radius; Draw_Plan_Holes and
            // Draw_Plan_Degree read these fields.
            xRun = originX + ProDiameter / 2f;
            yRise = originY + ProDiameter / 2f;
            ProRadius = ProDiameter / 2f;

            int degree = 0;
            float tickInner = ProRadius - 6f;
            float tickOuter = ProRadius + 6f;
            float longTickOuter = ProRadius + 10f;

            // One tick every 5 degrees, 72 in all. x uses sin and y uses cos with screen y
            // pointing down, so 0 degrees lies straight below the centre and 90 lies to its right.
            while (degree < 360)
            {
                dRun1 = Math.Sin(degree * piValue / 180) * tickInner;
                dRise1 = Math.Cos(degree * piValue / 180) * tickInner;
                dRun2 = Math.Sin(degree * piValue / 180) * tickOuter;
                dRise2 = Math.Cos(degree * piValue / 180) * tickOuter;
                fRun1 = System.Convert.ToSingle(dRun1);
                fRun2 = System.Convert.ToSingle(dRun2);
                fRise1 = System.Convert.ToSingle(dRise1);
                fRise2 = System.Convert.ToSingle(dRise2);

                // Multiples of 15 replace the short tick, which crosses the circle at radius ±6,
                // with a longer one running from the circle out to radius +10.
                switch (degree)
                {
                    case 0:
                    case 15:
                    case 30:
                    case 45:
                    case 60:
                    case 75:
                    case 90:
                    case 105:
                    case 120:
                    case 135:
                    case 150:
                    case 165:
                    case 180:
                    case 195:
                    case 210:
                    case 225:
                    case 240:
                    case 255:
                    case 270:
                    case 285:
                    case 300:
                    case 315:
                    case 330:
                    case 345:
                        dRun1 = Math.Sin(degree * piValue / 180) * ProRadius;
                        dRise1 = Math.Cos(degree * piValue / 180) * ProRadius;
                        dRun2 = Math.Sin(degree * piValue / 180) * longTickOuter;
                        dRise2 = Math.Cos(degree * piValue / 180) * longTickOuter;
                        fRun1 = System.Convert.ToSingle(dRun1);
                        fRun2 = System.Convert.ToSingle(dRun2);
                        fRise1 = System.Convert.ToSingle(dRise1);
                        fRise2 = System.Convert.ToSingle(dRise2);
                        g.DrawLine(pForeColor, xRun + fRun1, yRise + fRise1, xRun + fRun2, yRise + fRise2);
                        break;
                    default:
                        g.DrawLine(pForeColor, xRun + fRun1, yRise + fRise1, xRun + fRun2, yRise + fRise2);
                        break;
                }
                degree += 5;
            }

            g.DrawEllipse(pForeColor, originX, originY, ProDiameter, ProDiameter);

            // Each row passes its HOLENUM, and Draw_Plan_Holes reads row HOLENUM - 1, so HOLENUM
            // values must match 1-based row positions; otherwise another row's data is drawn, and
            // a value outside the row count throws.
            foreach (System.Data.DataRow dataRow in dtPIPEROWS.Rows)
            {
                Draw_Plan_Holes(g, int.Parse(dataRow["HOLENUM"].ToString()));
            }

            // Quarter-point labels are drawn last, so their white backgrounds cover ticks and hole
            // lines beneath them.
            Draw_Plan_Degree(g, 0.0, "D");
            Draw_Plan_Degree(g, 90.0, "D");
            Draw_Plan_Degree(g, 180.0, "D");
            Draw_Plan_Degree(g, 270.0, "D");
        }

        private void Draw_Plan_Holes(Graphics g, int HOLENUM)
        {
            System.Data.DataRow dataRow = dtPIPEROWS.Rows[HOLENUM - 1];
            double degree = double.Parse(dataRow["DEGREE"].ToString());
            string holeSize = dataRow["HOLESIZE"].ToString();
            // Stored degrees are mirrored to 360 - d; a stored 90 becomes 270 and plots left of
            // the centre, while a stored 270 plots right, where Draw_Plan_Degree writes "270".
            if (degree > 0.0) degree = 360.0 - degree;

            // Radial line runs from the centre to 45 past the circle.
            ProRadius2 = ProRadius + 45f;
            dRun1 = Math.Sin(degree * piValue / 180) * ProRadius;
            dRise1 = Math.Cos(degree * piValue / 180) * ProRadius;
            dRun2 = Math.Sin(degree * piValue / 180) * ProRadius2;
            dRise2 = Math.Cos(degree * piValue / 180) * ProRadius2;
            fRun1 = System.Convert.ToSingle(dRun1);
            fRun2 = System.Convert.ToSingle(dRun2);
            fRise1 = System.Convert.ToSingle(dRise1);
            fRise2 = System.Convert.ToSingle(dRise2);
            g.DrawLine(pForeColor, xRun, yRise, xRun + fRun2, yRise + fRise2);

            // Endpoint is recomputed as absolute coordinates to anchor the label.
            dRun2 = Math.Sin(degree * piValue / 180) * ProRadius2;
            dRise2 = Math.Cos(degree * piValue / 180) * ProRadius2;
            fRun2 = System.Convert.ToSingle(dRun2) + xRun;
            fRise2 = System.Convert.ToSingle(dRise2) + yRise;

            string labelSide = "";
            // Mirrored angles from 0 to 90 lie below or right of the centre, where the label
            // starts at the endpoint; any other angle right-aligns the label to end there. A
            // stored 300 becomes 60 and is labelled to the right, while a stored 45 becomes 315
            // and is labelled to the left.
            if (degree <= 90.0)
            {
                labelSide = "90_270";
            }

            // MeasureText reads MeasuredString, and its size is read back from StringWidth and
            // StringHeight; the hole-size width is kept in LineLength1 before the next measurement
            // overwrites StringWidth.
            MeasuredString = holeSize;
            MeasureText(g, myFontT(8f));
            LineLength1 = StringWidth;

            // Undoes the mirror so the label shows the stored angle, e.g. "(2) 45" followed by
            // DegreeChar.
            MeasuredString = "(" + HOLENUM + ") " + (degree == 0.0 ? 0.0 : 360.0 - degree) + DegreeChar;
            MeasureText(g, myFontT(8f));

            if (labelSide == "90_270")
            {
                // Both placements subtract StringHeight, putting the text's bottom at the
                // endpoint.
                g.DrawString(MeasuredString, myFontT(8f), brForeColor, fRun2, fRise2 - StringHeight);
            }
            else
            {
                g.DrawString(MeasuredString, myFontT(8f), brForeColor, fRun2 - StringWidth, fRise2 - StringHeight);
            }
        }

        /// <summary>
        /// Places one degree label at myDegree: type "C" inside the circle in a white ring, type
        /// "D" outside on a white box; any other type leaves the radius at 0 and draws nothing.
        /// </summary>
        private void Draw_Plan_Degree(Graphics g, double myDegree, string Type)
        {
            double labelRadius = 0.0;
            double foldedDegree = myDegree;

            // Folds the angle to 0–90 as its distance from the 0–180 axis: 180 → 0, 270 → 90, 135
            // → -45 → 45, 300 → 120 → -60 → 60.
            if (foldedDegree > 270.0) foldedDegree -= 180.0;
            if (foldedDegree > 180.0) foldedDegree -= 180.0;
            if (foldedDegree > 90.0) foldedDegree -= 180.0;
            if (foldedDegree < 0.0) foldedDegree += Math.Abs(foldedDegree) * 2.0;

            switch (Type)
            {
                case "C":
                    labelRadius = ProRadius - 20f;
                    break;
                case "D":
                    // With the screen ProRadius of 75, the 0 and 180 labels sit at radius 90 and
                    // the 90 and 270 labels at 94.
                    labelRadius = ProRadius + 15f + foldedDegree / 90.0 * 4.0;
                    break;
            }

            // Position uses the unmirrored angle, as the ticks do, so 90 lands right of the
            // centre.
            dRun1 = xRun + Math.Sin(myDegree * piValue / 180) * labelRadius;
            dRise1 = yRise + Math.Cos(myDegree * piValue / 180) * labelRadius;
            fRun1 = System.Convert.ToSingle(dRun1);
            fRise1 = System.Convert.ToSingle(dRise1);

            // Text is mirrored to match Draw_Plan_Holes: the label placed at 90 reads 270 and the
            // one at 270 reads 90, while 0 and 180 stay as they are.
            if (myDegree != 0.0) myDegree = 360.0 - myDegree;
            MeasuredString = myDegree + DegreeChar;
            MeasureText(g, myFontT(8f));

            switch (Type)
            {
                case "C":
                    float circleSize = 28f;
                    // White fill comes before the outline and text so the ring hides lines beneath
                    // it.
                    g.FillEllipse(Brushes.White, fRun1 - circleSize / 2f, fRise1 - circleSize / 2f, circleSize, circleSize);
                    g.DrawEllipse(pForeColor, fRun1 - circleSize / 2f, fRise1 - circleSize / 2f, circleSize, circleSize);
                    g.DrawString(MeasuredString, myFontT(8f), Brushes.Black, fRun1 - StringWidth / 2f, fRise1 - StringHeight / 2f);
                    break;
                case "D":
                    g.FillRectangle(Brushes.White, fRun1 - 15f, fRise1 - 7f, 30f, 15f);
                    g.DrawString(MeasuredString, myFontT(8f), Brushes.Black, fRun1 - StringWidth / 2f, fRise1 - StringHeight / 2f);
                    break;
            }
        }

        /// <summary>
        /// The components container is disposed only on explicit disposal; the base Form always
        /// gets its Dispose call afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
