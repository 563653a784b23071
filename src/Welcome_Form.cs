/*
 * Shows a borderless splash window. The constructor builds the designer controls, replaces the
 * title text and gives focus to the continue button. Clicking the link passes a fixed web address
 * to Process.Start, and clicking the button closes the form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DRAVOLIX
{
    public partial class Welcome_Form : Form
    {
        private PictureBox pictureBox1;
        private PictureBox MainMenuMH;
        private PictureBox WelcomeLogoDRAVOLIX;
        private LinkLabel DRAVOLIXLink;
        private Label lblTitle;
        private Button btnCONTINUE;

        public Welcome_Form()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so it replaces the title the designer set.
            lblTitle.Text = "DRAVOLIX Size-It - Expires 01/31/2118";
            btnCONTINUE.Focus();
        }
        private void DRAVOLIXLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.sizeit-vendor.example/Default.aspx");
        }

        private void btnCONTINUE_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
