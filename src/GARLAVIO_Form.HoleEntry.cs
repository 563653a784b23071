using System;
using System.Windows.Forms;
using System.Data;

namespace DRAVOLIX
{
	public partial class GARLAVIO_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Handles a change of piece type in one of the eight PIPETYPE combos. The sender's Name
		/// picks the row, and the chosen text decides which of that row's inputs show and whether
		/// later rows stay available.
		/// </summary>
		private void PIPETYPE_CHANGE(System.Object sender, System.EventArgs e)
		{

			//*****************************************************************************
			//*****************************************************************************
			//THIS SUB SUPPRESSES THE PIPETYPE_CHANGE AND ID_CHANGE EVENTS WHILE
			//THE FORM IS LOADED FROM DISK AND INITIALIZED
			//*****************************************************************************
			//*****************************************************************************
			if (SuppressEvents1) return;

			//DECLARE VARIABLES
			int HOLENUM = 0;
			ComboBox oPIPETYPE = (ComboBox) sender;
			// These fresh controls are placeholders. If the sender's Name matches no case, every
			// edit below goes to controls that are not on the form, and HOLENUM stays 0, so no other
			// row is touched.
			ComboBox oID = new ComboBox();
			TextBox oDegree = new TextBox();
			TextBox oElevation = new TextBox();
			TextBox oHole = new TextBox();
			TextBox oSHole = new TextBox();

			//SET UP CONTROLS TO USE LATER
			switch (oPIPETYPE.Name) {
    case "PIPETYPE1":
	HOLENUM = 1;
	oID = idCombo1;
	oDegree = DEGREE1;
	oElevation = ELEVATION1;
	oHole = HOLESIZE1;
	oSHole = SHOLESIZE1;
    break;
    case "PIPETYPE2":
	HOLENUM = 2;
	oID = idCombo2;
	oDegree = DEGREE2;
	oElevation = ELEVATION2;
	oHole = HOLESIZE2;
	oSHole = SHOLESIZE2;
    break;
    case "PIPETYPE3":
	HOLENUM = 3;
	oID = idCombo3;
	oDegree = DEGREE3;
	oElevation = ELEVATION3;
	oHole = HOLESIZE3;
	oSHole = SHOLESIZE3;
    break;
    case "PIPETYPE4":
	HOLENUM = 4;
	oID = idCombo4;
	oDegree = DEGREE4;
	oElevation = ELEVATION4;
	oHole = HOLESIZE4;
	oSHole = SHOLESIZE4;
    break;
    case "PIPETYPE5":
	HOLENUM = 5;
	oID = idCombo5;
	oDegree = DEGREE5;
	oElevation = ELEVATION5;
	oHole = HOLESIZE5;
	oSHole = SHOLESIZE5;
    break;
    case "PIPETYPE6":
	HOLENUM = 6;
	oID = idCombo6;
	oDegree = DEGREE6;
	oElevation = ELEVATION6;
	oHole = HOLESIZE6;
	oSHole = SHOLESIZE6;
    break;
    case "PIPETYPE7":
	HOLENUM = 7;
	oID = idCombo7;
	oDegree = DEGREE7;
	oElevation = ELEVATION7;
	oHole = HOLESIZE7;
	oSHole = SHOLESIZE7;
    break;
    case "PIPETYPE8":
	HOLENUM = 8;
	oID = idCombo8;
	oDegree = DEGREE8;
	oElevation = ELEVATION8;
	oHole = HOLESIZE8;
	oSHole = SHOLESIZE8;
    break;
}
			//CLEAR THE ASSEMBLY ID TO DETERMINE STATE OF THE OTHER CONTROLS
			oID.Items.Clear();



			//THIS SECTION ADJUSTS THE ASSEMBLY ID AND OTHER CONTROLS BASED ON
			//WHICH PIECE TYPE THE USER SELECTS
			switch (oPIPETYPE.Text) {
				case "No Hole" : 
					//DISABLE OTHER CONTROLS THAT ARE NOT NEEDED FOR A COUPLING ASSEMBLY
					oID.Visible = false;
					oDegree.Text = "";
					oDegree.Visible = false;
					oElevation.Text = "";
					oElevation.Visible = false;
					oHole.Text = "";
					oHole.Visible = false;
					oSHole.Text = "";
					oSHole.Visible = false;

					//THIS SECTION SUPPRESSES THE FOLLOWING DROP-BOXES (INCLUDING ALL CONTROLS
					//IN THOSE GROUPS)
					if (HOLENUM >= 1 && HOLENUM <= 8) {


						// These checks have no else, so they run as a cascade. Picking No Hole on
						// row n resets the piece type of every row after n and hides rows n
						// through 8. For example, HOLENUM = 3 resets PIPETYPE4 to PIPETYPE8 and
						// hides the details of rows 3 to 8.
						if (HOLENUM <= 1) {

							// Setting SelectedIndex raises SelectedIndexChanged only when the
							// index actually changes. If this handler is wired to that combo, it
							// runs again for the next row while this call is still in progress.
							PIPETYPE2.SelectedIndex = 0;
							lblHole2.Visible = false;
							PIPETYPE2.Visible = false;

							idCombo1.Visible = false;
							DEGREE1.Visible = false;
							ELEVATION1.Visible = false;
							HOLESIZE1.Visible = false;
							SHOLESIZE1.Visible = false;
						}
						if (HOLENUM <= 2) {

							PIPETYPE3.SelectedIndex = 0;
							lblHole3.Visible = false;
							PIPETYPE3.Visible = false;

							idCombo2.Visible = false;
							DEGREE2.Visible = false;
							ELEVATION2.Visible = false;
							HOLESIZE2.Visible = false;
							SHOLESIZE2.Visible = false;
						}
						if (HOLENUM <= 3) {

							PIPETYPE4.SelectedIndex = 0;
							lblHole4.Visible = false;
							PIPETYPE4.Visible = false;

							idCombo3.Visible = false;
							DEGREE3.Visible = false;
							ELEVATION3.Visible = false;
							HOLESIZE3.Visible = false;
							SHOLESIZE3.Visible = false;
						}
						if (HOLENUM <= 4) {

							PIPETYPE5.SelectedIndex = 0;
							lblHole5.Visible = false;
							PIPETYPE5.Visible = false;

							idCombo4.Visible = false;
							DEGREE4.Visible = false;
							ELEVATION4.Visible = false;
							HOLESIZE4.Visible = false;
							SHOLESIZE4.Visible = false;
						}
						if (HOLENUM <= 5) {

							PIPETYPE6.SelectedIndex = 0;
							lblHole6.Visible = false;
							PIPETYPE6.Visible = false;

							idCombo5.Visible = false;
							DEGREE5.Visible = false;
							ELEVATION5.Visible = false;
							HOLESIZE5.Visible = false;
							SHOLESIZE5.Visible = false;
						}
						if (HOLENUM <= 6) {

							PIPETYPE7.SelectedIndex = 0;
							lblHole7.Visible = false;
							PIPETYPE7.Visible = false;

							idCombo6.Visible = false;
							DEGREE6.Visible = false;
							ELEVATION6.Visible = false;
							HOLESIZE6.Visible = false;
							SHOLESIZE6.Visible = false;
						}
						if (HOLENUM <= 7) {

							PIPETYPE8.SelectedIndex = 0;
							lblHole8.Visible = false;
							PIPETYPE8.Visible = false;

							idCombo7.Visible = false;
							DEGREE7.Visible = false;
							ELEVATION7.Visible = false;
							HOLESIZE7.Visible = false;
							SHOLESIZE7.Visible = false;
						}

							// Row 8 has no later row to reset, so its details are hidden whenever
							// any row in range picks No Hole.
							idCombo8.Visible = false;
							DEGREE8.Visible = false;
							ELEVATION8.Visible = false;
							HOLESIZE8.Visible = false;
							SHOLESIZE8.Visible = false;
					}
					break;
				case "Hole Only" : 
					// An existing degree or elevation is kept. Only an empty box is filled with 0,
					// so switching piece types does not wipe what the user typed.
					if (oDegree.Text == "") oDegree.Text = "0";
					oID.Visible = false;
					if (oElevation.Text == "") oElevation.Text = "0";
					oHole.Text = "";
					oSHole.Text = "";
					oSHole.Visible = false;
					oHole.Text = "";
					// This overwrites the clear above. The hidden SHOLESIZE box ends up holding
					// "N/A", not an empty string.
					oSHole.Text = "N/A";

					//DISPLAY THE CORRECT CONTROLS ON THE FORM
					switch (HOLENUM) {
						case 1 : 
			
							idCombo1.Visible = false;
							DEGREE1.Visible = true;
							ELEVATION1.Visible = true;
							HOLESIZE1.Visible = true;
							SHOLESIZE1.Visible = false;

							lblHole2.Visible = true;
							PIPETYPE2.Visible = true;
							break;
						case 2 : 
			
							idCombo2.Visible = false;
							DEGREE2.Visible = true;
							ELEVATION2.Visible = true;
							HOLESIZE2.Visible = true;
							SHOLESIZE2.Visible = false;

							lblHole3.Visible = true;
							PIPETYPE3.Visible = true;
							break;
						case 3 : 

							idCombo3.Visible = false;
							DEGREE3.Visible = true;
							ELEVATION3.Visible = true;
							HOLESIZE3.Visible = true;
							SHOLESIZE3.Visible = false;

							lblHole4.Visible = true;
							PIPETYPE4.Visible = true;
							break;
						case 4 : 

							idCombo4.Visible = false;
							DEGREE4.Visible = true;
							ELEVATION4.Visible = true;
							HOLESIZE4.Visible = true;
							SHOLESIZE4.Visible = false;

							lblHole5.Visible = true;
							PIPETYPE5.Visible = true;
							break;
						case 5 : 

							idCombo5.Visible = false;
							DEGREE5.Visible = true;
							ELEVATION5.Visible = true;
							HOLESIZE5.Visible = true;
							SHOLESIZE5.Visible = false;

							lblHole6.Visible = true;
							PIPETYPE6.Visible = true;
							break;
						case 6 : 

							idCombo6.Visible = false;
							DEGREE6.Visible = true;
							ELEVATION6.Visible = true;
							HOLESIZE6.Visible = true;
							SHOLESIZE6.Visible = false;

							lblHole7.Visible = true;
							PIPETYPE7.Visible = true;
							break;
						case 7 : 

							idCombo7.Visible = false;
							DEGREE7.Visible = true;
							ELEVATION7.Visible = true;
							HOLESIZE7.Visible = true;
							SHOLESIZE7.Visible = false;

							lblHole8.Visible = true;
							PIPETYPE8.Visible = true;
							break;
						case 8 : 

							idCombo8.Visible = false;
							DEGREE8.Visible = true;
							ELEVATION8.Visible = true;
							HOLESIZE8.Visible = true;
							SHOLESIZE8.Visible = false;
							break;
		
					}

					// Focus goes to the degree box because a plain hole needs no assembly id.
					oDegree.Focus();
					break;
				default : 

					//REENABLE THE CONTROLS IF THE PIECE-TYPE FROM WHICH THE USER HAS CHANGED
					//IS A COUPLING ASSEMBLY
					oID.Visible = true;
					oDegree.Visible = true;
					// As with Hole Only, a blank degree or elevation becomes 0 and typed values
					// stay.
					if (oDegree.Text == "") oDegree.Text = "0";
					if (oElevation.Text == "") oElevation.Text = "0";
					oElevation.Visible = true;
					oHole.Visible = true;
					oSHole.Visible = true;




					//LOAD PARTS BINS INTO ASSEMBLY ID COMBO BOX
					foreach (DataRow oRow in dtHOLES.Select("PIPETYPE = '" + oPIPETYPE.Text.Replace("'", "''") + "'", "ID ASC")) {
						// Column 1 of dtHOLES supplies the assembly id text shown in the list. The
						// list was cleared above, so ids from an earlier piece type never remain.
						oID.Items.Add(oRow[1].ToString());
			}

					//THIS SECTION DISPLAYS THE CORRECT CONTROLS FOR THE USER TO ADJUST
					switch (HOLENUM) {

						//SHOW ALL CONTROLS AND DROP BOXES FOR THE EXTENT OF THE FORM
						case 1 : 
	
							idCombo1.Visible = true;
							DEGREE1.Visible = true;
							ELEVATION1.Visible = true;
							HOLESIZE1.Visible = true;
							SHOLESIZE1.Visible = true;
	
							lblHole2.Visible = true;
							PIPETYPE2.Visible = true;
							break;
						case 2 : 
		
							idCombo2.Visible = true;
							DEGREE2.Visible = true;
							ELEVATION2.Visible = true;
							HOLESIZE2.Visible = true;
							SHOLESIZE2.Visible = true;
							lblHole3.Visible = true;
							PIPETYPE3.Visible = true;
							break;
						case 3 : 
	
							idCombo3.Visible = true;
							DEGREE3.Visible = true;
							ELEVATION3.Visible = true;
							HOLESIZE3.Visible = true;
							SHOLESIZE3.Visible = true;

							lblHole4.Visible = true;
							PIPETYPE4.Visible = true;
							break;
						case 4 : 

							idCombo4.Visible = true;
							DEGREE4.Visible = true;
							ELEVATION4.Visible = true;
							HOLESIZE4.Visible = true;
							SHOLESIZE4.Visible = true;
		
							lblHole5.Visible = true;
							PIPETYPE5.Visible = true;
							break;
						case 5 : 
		
							idCombo5.Visible = true;
							DEGREE5.Visible = true;
							ELEVATION5.Visible = true;
							HOLESIZE5.Visible = true;
							SHOLESIZE5.Visible = true;
		
							lblHole6.Visible = true;
							PIPETYPE6.Visible = true;
							break;
						case 6 : 
		
							idCombo6.Visible = true;
							DEGREE6.Visible = true;
							ELEVATION6.Visible = true;
							HOLESIZE6.Visible = true;
							SHOLESIZE6.Visible = true;
	
							lblHole7.Visible = true;
							PIPETYPE7.Visible = true;
							break;
						case 7 : 
	
							idCombo7.Visible = true;
							DEGREE7.Visible = true;
							ELEVATION7.Visible = true;
							HOLESIZE7.Visible = true;
							SHOLESIZE7.Visible = true;
	
							lblHole8.Visible = true;
							PIPETYPE8.Visible = true;
							break;
						case 8 : 
	
							idCombo8.Visible = true;
							DEGREE8.Visible = true;
							ELEVATION8.Visible = true;
							HOLESIZE8.Visible = true;
							SHOLESIZE8.Visible = true;
							break;
					}

					//ALWAYS GIVE THE FOCUS TO THE ASSEMBLY ID CONTROL WHEN THE USER SWITCHES
					//BETWEEN A COUPLING ASSEMBLY AND AN OPEN HOLE ON THE RIGHT SIDE OF A COUPLING
					oID.Focus();
					break;
			}
		}

		/// <summary>
		/// Handles a change of assembly id. It looks up the hole size for the row's piece type and
		/// chosen id and writes it into both hole-size boxes.
		/// </summary>
		private void ID_CHANGE(System.Object sender, System.EventArgs e)
		{

			//*****************************************************************************
			//*****************************************************************************
			//THIS SUB SUPPRESSES THE PIPETYPE_CHANGE AND ID_CHANGE EVENTS WHILE
			//THE FORM IS LOADED FROM DISK AND INITIALIZED
			//*****************************************************************************
			//*****************************************************************************
			if (SuppressEvents1) return;


			// The sender's Name picks which row's piece type and boxes to use. If no case matches,
			// the placeholder controls created below stay in use, and the lookup then filters on
			// their empty piece type.
			ComboBox oID = (ComboBox) sender;
			ComboBox oPIPETYPE = new ComboBox();
			TextBox oDegree = new TextBox();
			TextBox oHole = new TextBox();
			TextBox oSHole = new TextBox();

			//TAKE VARIABLE ASSIGNMENT FROM THE USER CHOSEN ASSEMBLY ID
			switch (oID.Name) {
    case "ID1":
	oPIPETYPE = PIPETYPE1;
	oDegree = DEGREE1;
	oHole = HOLESIZE1;
	oSHole = SHOLESIZE1;
    break;
    case "ID2":
	oPIPETYPE = PIPETYPE2;
	oDegree = DEGREE2;
	oHole = HOLESIZE2;
	oSHole = SHOLESIZE2;
    break;

    case "ID3":
	oPIPETYPE = PIPETYPE3;
	oDegree = DEGREE3;
	oHole = HOLESIZE3;
	oSHole = SHOLESIZE3;
    break;

    case "ID4":
	oPIPETYPE = PIPETYPE4;
	oDegree = DEGREE4;
	oHole = HOLESIZE4;
	oSHole = SHOLESIZE4;
    break;
    case "ID5":
	oPIPETYPE = PIPETYPE5;
	oDegree = DEGREE5;
	oHole = HOLESIZE5;
	oSHole = SHOLESIZE5;
    break;

    case "ID6":
	oPIPETYPE = PIPETYPE6;
	oDegree = DEGREE6;
	oHole = HOLESIZE6;
	oSHole = SHOLESIZE6;
    break;
    case "ID7":
	oPIPETYPE = PIPETYPE7;
	oDegree = DEGREE7;
	oHole = HOLESIZE7;
	oSHole = SHOLESIZE7;
    break;
    case "ID8":
	oPIPETYPE = PIPETYPE8;
	oDegree = DEGREE8;
	oHole = HOLESIZE8;
	oSHole = SHOLESIZE8;
    break;
}

			//MOVE FOCUS TO DEGREE CONTROL
			oDegree.Focus();


			//UPDATE HOLE PATTERN SIZES FOR SELECTED ASSEMBLY ID IF ASSEMBLY ID 
			//IS SELECTED
			if (oID.Text != "") {
				// Both the piece type and the id are quote-escaped. Column 2 fills both boxes. If
				// several rows match, the last one wins; if none match, the boxes keep their
				// previous text.
				foreach (DataRow oRow in dtHOLES.Select("PIPETYPE = '" + oPIPETYPE.Text.Replace("'", "''") + "' AND ID = '" + oID.Text.Replace("'", "''") + "'")) {
					oHole.Text = oRow[2].ToString();
					oSHole.Text = oRow[2].ToString();
				}
				// Focus is set again after the boxes are filled, so the degree box ends up focused
				// whatever happened during the lookup.
				oDegree.Focus();
			}
		}
	}
}
