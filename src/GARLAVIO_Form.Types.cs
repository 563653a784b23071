/*
 * Holds the form's parts table, which is static so every form instance shares one, and its
 * drawing-target and view-panel enums.
 */
using System.Data;
using System.Windows.Forms;

namespace DRAVOLIX
{
	public partial class GARLAVIO_Form : Form
	{ 
        //Main Information Needed
        public static DataTable dtFMD_PARTS = new DataTable();
        private enum DrawType {Screen, Printer }
        private enum IE_Panel { INSIDE, ELEVATION, TOP }
	}
}
