using System.Data;
using System.Windows.Forms;

namespace DRAVOLIX
{
	public partial class GARLAVIO_Form : Form
	{ 
        //Main Information Needed
        public static DataTable dtFMD_PARTS = new DataTable();
        private enum DrawType {Screen, Printer }
        /// <summary>
        /// The int base lets members cast to 0, 1 and 2 in declared order.
        /// </summary>
        private enum IE_Panel : int { INSIDE, ELEVATION, TOP }
	}
}
