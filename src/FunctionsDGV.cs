/*
 * Applies one fixed look and behaviour to the DataGridView passed in, changing it in place. Users
 * cannot add, delete, reorder or resize, and cells are read-only. Column headers, row headers,
 * plain rows and alternating rows each get their own cell style. All fonts use the face and size
 * that GlobalSettings held when the instance was created.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace DRAVOLIX
{
	class FunctionsDGV
	{
        /// <summary>
        /// Copied from GlobalSettings when the instance is built, so later changes to FontFace or
        /// FontSize reach only instances made afterwards.
        /// </summary>
        private string Font_Grid = GlobalSettings.FontFace;
        private float Font_Size = GlobalSettings.FontSize;

        public DataTable getDGV(DataGridView pDGV)
        {
            // One style object per group: style2 for alternating rows, style3 for column headers,
            // style4 for defaults, style5 for row headers and style for plain rows.
            DataGridViewCellStyle style2 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle style3 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle style4 = new System.Windows.Forms.DataGridViewCellStyle(); 
            DataGridViewCellStyle style5 = new System.Windows.Forms.DataGridViewCellStyle();
            DataGridViewCellStyle style = new System.Windows.Forms.DataGridViewCellStyle();

            pDGV.SuspendLayout();

            //=Properties==================
            pDGV.AllowUserToAddRows = false;
            pDGV.AllowUserToDeleteRows = false;
            pDGV.AllowUserToOrderColumns = false;
            pDGV.AllowUserToResizeColumns = false;
            pDGV.AllowUserToResizeRows = false;
            pDGV.EnableHeadersVisualStyles = false;

            pDGV.MultiSelect = true;

            //=AlternatingRowsDefaultCellStyle=====
            style2.BackColor = Color.Cornsilk;
            style2.ForeColor = Color.Black;
            style2.SelectionBackColor = Color.LightGray;
            style2.SelectionForeColor = Color.Black;
            pDGV.AlternatingRowsDefaultCellStyle = style2;

            //=BackgroundColor=========
            pDGV.BackgroundColor = Color.FromArgb(152, 15, 7);

            //=ClipboardCopyMode======
            pDGV.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

            //=ColumnHeadersDefaultCellStyle===
            style3.BackColor = Color.FromArgb(242, 242, 242);
            style3.Font = new Font(Font_Grid, Font_Size);
            style3.ForeColor = Color.Black;
            style3.SelectionBackColor = Color.LightGray;
            style3.SelectionForeColor = Color.Black;
            // Together with the AutoSize header height mode below, long header text wraps onto
            // more lines and the header row grows to fit.
            style3.WrapMode = DataGridViewTriState.True;
            pDGV.ColumnHeadersDefaultCellStyle = style3;

            //=ColumnHeadersHeightSizeMode======
            pDGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            //=DefaultCellStyle=======
            style4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style4.BackColor = Color.White;
            style4.Font = new Font(Font_Grid, Font_Size);
            style4.ForeColor = Color.Black;
            style4.SelectionBackColor = Color.LightGray;
            style4.SelectionForeColor = Color.Black;
            // Cells stay on one line, matching the fixed 18-pixel row height set on the row
            // template.
            style4.WrapMode = DataGridViewTriState.False;
            pDGV.DefaultCellStyle = style4;

            //=GridColor========
            pDGV.GridColor = Color.Black;

            //=ReadOnly=========
            pDGV.ReadOnly = true;

            //=RowHeaderDefaultCellStyle=======
            style5.BackColor = Color.FromArgb(242, 242, 242);
            style5.Font = new Font(Font_Grid, Font_Size);
            style5.ForeColor = Color.Black;
            style5.SelectionBackColor = Color.LightGray;
            style5.SelectionForeColor = Color.Black;
            style5.WrapMode = DataGridViewTriState.True;
            pDGV.RowHeadersDefaultCellStyle = style5;

            //=RowHeadersVisible========
            pDGV.RowHeadersVisible = false;

            //=RowsDefaultCellStyle=======
            style.BackColor = Color.White;
            style.ForeColor = Color.Black;
            style.SelectionBackColor = Color.LightGray;
            style.SelectionForeColor = Color.Black;
            pDGV.RowsDefaultCellStyle = style;

            pDGV.RowTemplate.DefaultCellStyle.Font = new Font(Font_Grid, Font_Size);
            // With row resizing turned off, every row keeps this height.
            pDGV.RowTemplate.Height = 18;
            pDGV.RowTemplate.ReadOnly = false;
            pDGV.RowTemplate.Resizable = DataGridViewTriState.False;

            //=ShowCellToolTips=========
            pDGV.ShowCellToolTips = false;

            //=TabIndex=========
            pDGV.TabIndex = 0;

            //=TabStop======
            pDGV.TabStop = false;
            //=BorderStyle======
            pDGV.BorderStyle = BorderStyle.None;

            return null;
        }
    }
}
