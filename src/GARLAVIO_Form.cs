/*
 * Holds the state for sizing and drawing a round structure with up to eight pipe holes: eight rows
 * of hole controls (pipe type, ID, degree, elevation and two hole sizes), in-memory lookup tables,
 * three sets of structure dimensions, and the pens, brushes and layout values used for drawing on
 * screen and on paper. The constructor fills the printer list and the pipe-type combos, runs row
 * 1's pipe-type handler once, builds the DataTables, and then wires mouse handlers on the form and
 * the print-page handler. Dimensions_Populate copies one row of dmhTable into dimension set 1 or 2
 * and also into the "run" set. Pens and brushes come as screen and print variants alongside the
 * unsuffixed fields.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Collections;
using System.Data;

namespace DRAVOLIX
{
    public partial class GARLAVIO_Form : Form
    {
        /// <summary>
        /// The "run" set mirrors whichever of set 1 or set 2 Dimensions_Populate filled last, so
        /// after a call with PS = 2 these equal the set 2 values until the next call.
        /// </summary>
        private double runDiameter;
        private double runLipDiameter;
        private double runLipHeight;
        private double runLipOffset;
        private double runWallThickness;
        private double runBase;
        private double runTopTH;
        private double runLipJawWidth;

        /// <summary>
        /// Dimension set 1 is filled only by Dimensions_Populate with PS = 1.
        /// </summary>
        private double diameter1;
        private double lipDiameter1;
        private double lipHeight1;
        private double lipOffset1;
        private double wallThickness1;
        private double Base1;
        private double TopTH1;
        private double lipJawWidth1;

        /// <summary>
        /// Dimension set 2 is filled only by Dimensions_Populate with PS = 2.
        /// </summary>
        private double diameter2;
        private double lipDiameter2;
        private double lipHeight2;
        private double lipOffset2;
        private double wallThickness2;
        private double Base2;
        private double TopTH2;
        private double lipJawWidth2;

        private DrawType DrawMode;
        private IE_Panel Which_Panel;

        private Pen pForeColor;
        private Brush brForeColor;
        private Brush brForeColorTitle;
        private Brush brDegree;
        private Pen pDegree;
        private Pen pForeColorLip;
        private Brush brForeColorCasting;
        private Pen pForeColorBoot;
        private Pen pBackColor;
        private Brush brBackColor;

        private float scaledDiameter1;
        private float scaledLipDiameter1;
        private float scaledLipHeight1;
        private float scaledLipOffset1;
        private float scaledWall1;
        private float scaledBase1;
        private float scaledTopTH1;
        private float scaledLipJawWidth1;

        private float scaledDiameter2;
        private float scaledLipDiameter2;
        private float scaledLipHeight2;
        private float scaledLipOffset2;
        private float scaledWall2;
        private float scaledBase2;
        private float scaledTopTH2;
        private float scaledLipJawWidth2;

        private float scaledDiameter;
        private float scaledLipDiameter;
        private float scaledLipHeight;
        private float scaledLipOffset;
        private float scaledWall;
        private float scaledBase;
        private float scaledTopTH;
        private float scaledLipJawWidth;

        /// <summary>
        /// The controls form eight hole rows numbered 1 to 8, each with a pipe-type combo, an ID
        /// combo, a row label, and degree, elevation, hole-size and S-hole-size text boxes.
        /// </summary>
        private Label lHole;
        private ComboBox idCombo1;
        private Label lDegree;
        private ComboBox PIPETYPE1;
        private Label lSHole;
        private Label lPipeType;
        private Label lID;
        private Label lblHole1;
        private TextBox ELEVATION1;
        private TextBox DEGREE1;
        private TextBox SHOLESIZE1;
        private TextBox HOLESIZE1;
        private ComboBox idCombo8;
        private ComboBox PIPETYPE8;
        private Label lblHole8;
        private TextBox ELEVATION8;
        private TextBox DEGREE8;
        private TextBox SHOLESIZE8;
        private TextBox HOLESIZE8;
        private ComboBox idCombo7;
        private ComboBox PIPETYPE7;
        private Label lblHole7;
        private TextBox ELEVATION7;
        private TextBox DEGREE7;
        private TextBox SHOLESIZE7;
        private TextBox HOLESIZE7;
        private ComboBox idCombo6;
        private ComboBox PIPETYPE6;
        private Label lblHole6;
        private TextBox ELEVATION6;
        private TextBox DEGREE6;
        private TextBox SHOLESIZE6;
        private TextBox HOLESIZE6;
        private ComboBox idCombo5;
        private ComboBox PIPETYPE5;
        private Label lblHole5;
        private TextBox ELEVATION5;
        private TextBox DEGREE5;
        private TextBox SHOLESIZE5;
        private TextBox HOLESIZE5;
        private ComboBox idCombo4;
        private ComboBox PIPETYPE4;
        private Label lblHole4;
        private TextBox ELEVATION4;
        private TextBox DEGREE4;
        private TextBox SHOLESIZE4;
        private TextBox HOLESIZE4;
        private ComboBox idCombo3;
        private ComboBox PIPETYPE3;
        private Label lblHole3;
        private TextBox ELEVATION3;
        private TextBox DEGREE3;
        private TextBox SHOLESIZE3;
        private TextBox HOLESIZE3;
        private ComboBox idCombo2;
        private ComboBox PIPETYPE2;
        private Label lblHole2;
        private TextBox ELEVATION2;
        private TextBox DEGREE2;
        private TextBox SHOLESIZE2;
        private TextBox HOLESIZE2;
        private GroupBox gbHOLE_CONFIGURATION;
        private GroupBox gbDISTANCES;
        private DataGridView distancesGrid;
        private GroupBox gbASSEMBLE;
        /// <summary>
        /// The assemble combos are numbered 0 to 7, eight in all.
        /// </summary>
        private ComboBox assembleCombo0;
        private ComboBox assembleCombo1;
        private ComboBox assembleCombo2;
        private ComboBox assembleCombo7;
        private ComboBox assembleCombo3;
        private ComboBox assembleCombo6;
        private ComboBox assembleCombo4;
        private ComboBox assembleCombo5;
        private GroupBox groupBox1;
        private TextBox CUSTOMER;
        private Label label8;
        private Button btnPRINT;
        private TextBox STRUCTURE;
        private Label label10;
        private TextBox JOB;
        private Label label9;
        private Button btnCALCULATE;
        private Button ViewAngles;
        private Button ViewElevation;
        private Button ViewInside;
        private GroupBox gbElevation;
        private RadioButton rbFeet;
        private RadioButton rbInches;
        private PictureBox logoBox;
        private LinkLabel companyLink;
        private Label MouseDistance;
        private ComboBox ChosenPrinter;

        /// <summary>
        /// Symbol strings used as text for selection, diameter and degree marks.
        /// </summary>
        string SelectChar = "●";
        string DiameterChar = "Ø";
        string DegreeChar = "°";
        double piValue = Math.PI;

        /// <summary>
        /// Each table starts with no columns; dtPIPEROWS gets its schema from dtPIPEROWS_SETUP and
        /// dmhTable from dtDMH_POPULATE, both called from the constructor.
        /// </summary>
        DataTable dtPIPEROWS = new DataTable();
        DataTable dtPARTS = new DataTable();
        DataTable dtHOLES = new DataTable();
        DataTable dmhTable = new DataTable();
        DataTable dtCOREBITS = new DataTable();

        public GARLAVIO_Form()
        {

            InitializeComponent();

            // Sets the window caption to fixed text.
            this.Text = "Contoso Precast - DRAVOLIX Size-It - Expires 01/31/2118";


            // This local PrintDocument serves only to read the default printer's name, which is
            // then matched against the installed printer names.
            System.Drawing.Printing.PrintDocument d = new System.Drawing.Printing.PrintDocument();

            foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                ChosenPrinter.Items.Add(printer);
            }

            // The default printer is preselected only if its name equals one of the entries just
            // added.
            ChosenPrinter.SelectedItem = d.PrinterSettings.PrinterName;

            this.Font = GlobalSettings.Font_Screen;

            Reset_Distances();
            // The flag is set only while rbInches is checked, so that checked change happens with
            // SuppressEventsE_MIN true, and it is cleared straight after.
            SuppressEventsE_MIN = true;
            rbInches.Checked = true;
            SuppressEventsE_MIN = false;

            // While all eight combos are filled and set to index 0, SuppressEvents1 stays true, so
            // the selection changes they raise occur with the flag set.
            SuppressEvents1 = true;
            PIPETYPE_POPULATE(PIPETYPE1);
            PIPETYPE_POPULATE(PIPETYPE2);
            PIPETYPE_POPULATE(PIPETYPE3);
            PIPETYPE_POPULATE(PIPETYPE4);
            PIPETYPE_POPULATE(PIPETYPE5);
            PIPETYPE_POPULATE(PIPETYPE6);
            PIPETYPE_POPULATE(PIPETYPE7);
            PIPETYPE_POPULATE(PIPETYPE8);
            SuppressEvents1 = false;

            // Row 1's pipe-type handler is invoked directly with empty EventArgs, after
            // SuppressEvents1 is already false again.
            PIPETYPE_CHANGE(PIPETYPE1, new EventArgs());

            // Column setup must run exactly once: DataColumnCollection.Add throws
            // DuplicateNameException if a column name is added to the same table twice, and the
            // same holds for dtDMH_POPULATE.
            dtPIPEROWS_SETUP();

            dtPARTS_POPULATE();
            dtHOLES_POPULATE();
            dtDMH_POPULATE();
            dtCOREBITS_POPULATE();

            // These mouse handlers are attached to the form itself, not to logoBox.
            this.MouseDown += new MouseEventHandler(MouseDownXY);
            this.MouseUp += new MouseEventHandler(MouseUpXY);
            this.MouseMove += new MouseEventHandler(MouseMoveXY);

            // The print handler is attached to the printDocument field, not to the local d used
            // for the printer name.
            printDocument.PrintPage += new PrintPageEventHandler(Prt_PrintPage);

            // The form starts on the INSIDE panel.
            Which_Panel = IE_Panel.INSIDE;


        }

        void companyLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes a web address to Process.Start so the system's default handler opens it.
            System.Diagnostics.Process.Start("http://www.precast-sizer.example/Default.aspx");
        }
        /// <summary>
        /// Appends seven fixed pipe-type entries and selects index 0, "No Hole". Items.Add does not
        /// check for duplicates, so calling this twice on one combo would list every entry twice.
        /// </summary>
        private void PIPETYPE_POPULATE(ComboBox PIPETYPE)
        {
            string[] ITEMS = { "No Hole", "Hole Only", "CMP", "Ductile", "HDPE", "PVC", "RCP" };

            foreach (string ITEM in ITEMS)
            {
                PIPETYPE.Items.Add(ITEM);
            }

            PIPETYPE.SelectedIndex = 0;

        }

        /// <summary>
        /// Builds the size lookup: one row per DMH value, from 48 to 144, with the lip, wall, base,
        /// top and jaw columns plus HOLESIZE_MAX. For example, the 60 row gives LIPD 64.75, WT 6,
        /// BASE 8 and HOLESIZE_MAX 55.
        /// </summary>
        private void dtDMH_POPULATE()
        {
            dmhTable.Columns.Add(new DataColumn("DMH", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("LIPD", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("LIPH", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("LIPO", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("WT", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("BASE", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("TOPTH", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("LIPJW", Type.GetType("System.Double")));
            dmhTable.Columns.Add(new DataColumn("HOLESIZE_MAX", Type.GetType("System.Double")));

            dmhTable.Rows.Add(new object[] { 48, 52.365, 4.25, 2.122, 5.00, 6.00, 6.00, 0.6955, 44 });
            dmhTable.Rows.Add(new object[] { 60, 64.75, 5.0, 2.750, 6.00, 8.00, 8.00, 0.875, 55 });
            dmhTable.Rows.Add(new object[] { 72, 77, 6, 3.250, 7.00, 8.00, 9.00, 1.25, 64 });
            dmhTable.Rows.Add(new object[] { 84, 89.75, 7, 2.6875, 7.00, 8.00, 12.00, 1.4375, 78 });
            dmhTable.Rows.Add(new object[] { 96, 102, 7.5, 4, 9.00, 8.00, 12.00, 2.0000, 92 });
            dmhTable.Rows.Add(new object[] { 120, 128.5625, 4, 3.78125, 10.00, 16.00, 12.00, 1.9375, 110 });
            dmhTable.Rows.Add(new object[] { 144, 157, 6, 4.21875, 12.00, 18.00, 12.00, 1.28125, 134 });
        }
        /// <summary>
        /// Looks up rows whose DMH equals the given value through a DataTable.Select filter built
        /// from the number's text, so only exact matches are found: DMH 60 finds one row, while 50
        /// finds none. With no match, or with PS other than 1 or 2, no field changes and the
        /// previous values stay in place. Each value is converted to text and parsed back as a
        /// double. If several rows matched, each would overwrite the one before and the last would
        /// win.
        /// </summary>
        private void Dimensions_Populate(double DMH, int PS)
        {
            DataRow[] rDimensions = dmhTable.Select("DMH = " + DMH.ToString());

            foreach (DataRow r in rDimensions)
            {
                switch (PS)
                {
                    case 1:
                        diameter1 = double.Parse(r["DMH"].ToString());
                        lipDiameter1 = double.Parse(r["LIPD"].ToString());
                        lipHeight1 = double.Parse(r["LIPH"].ToString());
                        lipOffset1 = double.Parse(r["LIPO"].ToString());
                        wallThickness1 = double.Parse(r["WT"].ToString());
                        Base1 = double.Parse(r["BASE"].ToString());
                        TopTH1 = double.Parse(r["TOPTH"].ToString());
                        lipJawWidth1 = double.Parse(r["LIPJW"].ToString());

                        // Set 1 is copied into the run set right after it is filled, so the run
                        // values always track the set named by the latest call.
                        runDiameter = diameter1;
                        runLipDiameter = lipDiameter1;
                        runLipHeight = lipHeight1;
                        runLipOffset = lipOffset1;
                        runWallThickness = wallThickness1;
                        runBase = Base1;
                        runTopTH = TopTH1;
                        runLipJawWidth = lipJawWidth1;

                        break;
                    case 2:
                        diameter2 = double.Parse(r["DMH"].ToString());
                        lipDiameter2 = double.Parse(r["LIPD"].ToString());
                        lipHeight2 = double.Parse(r["LIPH"].ToString());
                        lipOffset2 = double.Parse(r["LIPO"].ToString());
                        wallThickness2 = double.Parse(r["WT"].ToString());
                        Base2 = double.Parse(r["BASE"].ToString());
                        TopTH2 = double.Parse(r["TOPTH"].ToString());
                        lipJawWidth2 = double.Parse(r["LIPJW"].ToString());

                        runDiameter = diameter2;
                        runLipDiameter = lipDiameter2;
                        runLipHeight = lipHeight2;
                        runLipOffset = lipOffset2;
                        runWallThickness = wallThickness2;
                        runBase = Base2;
                        runTopTH = TopTH2;
                        runLipJawWidth = lipJawWidth2;

                        break;
                }
            }

        }

        /// <summary>
        /// Defines one row per hole: HOLENUM and DEGREE are integers, ELEVATION and HOLESIZE are
        /// doubles, and ID, PIPETYPE, SHOLESIZE and POSITION are strings.
        /// </summary>
        private void dtPIPEROWS_SETUP()
        {
            dtPIPEROWS.Columns.Add(new DataColumn("HOLENUM", Type.GetType("System.Int32")));
            dtPIPEROWS.Columns.Add(new DataColumn("PIPETYPE", Type.GetType("System.String")));
            dtPIPEROWS.Columns.Add(new DataColumn("ID", Type.GetType("System.String")));
            dtPIPEROWS.Columns.Add(new DataColumn("DEGREE", Type.GetType("System.Int32")));
            dtPIPEROWS.Columns.Add(new DataColumn("ELEVATION", Type.GetType("System.Double")));
            dtPIPEROWS.Columns.Add(new DataColumn("HOLESIZE", Type.GetType("System.Double")));
            dtPIPEROWS.Columns.Add(new DataColumn("SHOLESIZE", Type.GetType("System.String")));
            dtPIPEROWS.Columns.Add(new DataColumn("POSITION", Type.GetType("System.String")));
        }

        /// <summary>
        /// Untyped ArrayLists, so items read back from them must be cast.
        /// </summary>
        private System.Collections.ArrayList Holes = new System.Collections.ArrayList();
        private System.Collections.ArrayList Parts = new System.Collections.ArrayList();

        /// <summary>
        /// Flags raised around changes the code makes to controls itself, as the constructor does
        /// for the pipe-type combos and rbInches.
        /// </summary>
        private bool SuppressEvents1 = false;
        private bool SuppressEvents2 = false;
        private bool SuppressEventsE_MIN = false;

        private bool ErrorFound = false;
        /// <summary>
        /// ELEVATION_MIN starts at 0.0 and ErrorFound starts false.
        /// </summary>
        private double ELEVATION_MIN = 0.0;

        /// <summary>
        /// Both strings start empty.
        /// </summary>
        private string myDMH_Choice = "";
        private string listDmh = "";

        private PrintDocument printDocument = new PrintDocument();
        private Font screenFont = new Font("Century Gothic", 8f);

        /// <summary>
        /// Print layout box: 50 in from the top and left, 750 wide and 1000 tall, so its right edge
        /// is at 800 and its bottom edge at 1050 in the same units.
        /// </summary>
        private float Prt_Top = 50f;
        private float Prt_Left = 50f;
        private float Prt_Width = 750f;
        private float Prt_Height = 1000f;

        private bool UseReducer = false;

        /// <summary>
        /// Each screen color has a print counterpart: GreenYellow becomes Black for titles and
        /// degree text, a GreenYellow degree pen becomes DarkGray, Cyan lip lines become Gray,
        /// Orange casting fill becomes Gray and Orange boot lines become Black.
        /// </summary>
        private Brush brForeColorTitle_Screen = Brushes.GreenYellow;
        private Brush brForeColorTitle_Print = Brushes.Black;
        private Brush brDegree_Screen = Brushes.GreenYellow;
        private Brush brDegree_Print = Brushes.Black;
        private Pen pDegree_Screen = new Pen(Brushes.GreenYellow, 1f);
        private Pen pDegree_Print = new Pen(Brushes.DarkGray, 1f);
        private Pen pForeColorLip_Screen = new Pen(Brushes.Cyan, 1f);
        private Pen pForeColorLip_Print = new Pen(Brushes.Gray, 1f);
        private Brush brForeColorCasting_Screen = Brushes.Orange;
        private Brush brForeColorCasting_Print = Brushes.Gray;
        private Pen pForeColorBoot_Screen = new Pen(Brushes.Orange, 1f);
        private Pen pForeColorBoot_Print = new Pen(Brushes.Black, 1f);
        /// <summary>
        /// Fixed black and white pens and brushes, one pixel wide for the pens.
        /// </summary>
        private Pen Black1 = new Pen(Brushes.Black, 1f);
        private Brush brBlack = Brushes.Black;
        private Pen White1 = new Pen(Brushes.White, 1f);
        private Brush brWhite = Brushes.White;

        /// <summary>
        /// Reducer state starts with no reducer, AboveBelow at 1 and all three heights at zero.
        /// </summary>
        private bool Reducer_Exists = false;
        private int AboveBelow = 1;
        private float Height_Below = 0f;
        private float Height_Reducer = 0f;
        private float Height_Above = 0f;

        /// <summary>
        /// Mouse measuring state: two coordinate pairs, start and end points, a measured distance
        /// starting at 0, a ratio, and the measured text with its width and height.
        /// </summary>
        private float xMouse1 = 0f;
        private float yMouse1 = 0f;
        private float xMouse2 = 0f;
        private float yMouse2 = 0f;
        private Point ps = new Point();
        private Point pe = new Point();
        private int MouseMeasureDist = 0;
        private float mRatio = 0f;
        private string MeasuredString = "";
        private float StringWidth = 0f;
        private float StringHeight = 0f;

        /// <summary>
        /// Drawing ratio, origin and heights all start at zero, with the ratio unlocked.
        /// </summary>
        private bool frRatio_Locked = false;
        private float frRatio = 0f;
        private float originX = 0f;
        private float originY = 0f;
        private float frHeight = 0f;
        private float frHeight_Flat_Top = 0f;

        /// <summary>
        /// Run and rise values are kept both as floats and as doubles, all starting at zero.
        /// </summary>
        private float xRun = 0f;
        private float yRise = 0f;
        private float fRun1 = 0f;
        private float fRun2 = 0f;
        private float fRise1 = 0f;
        private float fRise2 = 0f;
        private double dRun1 = 0d;
        private double dRun2 = 0d;
        private double dRise1 = 0d;
        private double dRise2 = 0d;

        /// <summary>
        /// ProDiameter starts at 90, while both radii and LineLength1 start at zero.
        /// </summary>
        private float ProDiameter = 90f;
        private float ProRadius = 0f;
        private float ProRadius2 = 0f;
        private float LineLength1 = 0f;

        private System.ComponentModel.IContainer components = null;
    }
}
