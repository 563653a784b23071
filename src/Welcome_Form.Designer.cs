namespace DRAVOLIX
{
    partial class Welcome_Form
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Welcome_Form));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.MainMenuMH = new System.Windows.Forms.PictureBox();
            this.WelcomeLogoDRAVOLIX = new System.Windows.Forms.PictureBox();
            this.DRAVOLIXLink = new System.Windows.Forms.LinkLabel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCONTINUE = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainMenuMH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WelcomeLogoDRAVOLIX)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(300, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(69, 157);
            this.pictureBox1.TabIndex = 372;
            this.pictureBox1.TabStop = false;
            // 
            // MainMenuMH
            // 
            this.MainMenuMH.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("MainMenuMH.BackgroundImage")));
            this.MainMenuMH.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.MainMenuMH.Location = new System.Drawing.Point(12, 12);
            this.MainMenuMH.Name = "MainMenuMH";
            this.MainMenuMH.Size = new System.Drawing.Size(69, 157);
            this.MainMenuMH.TabIndex = 371;
            this.MainMenuMH.TabStop = false;
            // 
            // WelcomeLogoDRAVOLIX
            // 
            this.WelcomeLogoDRAVOLIX.Image = ((System.Drawing.Image)(resources.GetObject("WelcomeLogoDRAVOLIX.Image")));
            this.WelcomeLogoDRAVOLIX.Location = new System.Drawing.Point(87, 12);
            this.WelcomeLogoDRAVOLIX.Name = "WelcomeLogoDRAVOLIX";
            this.WelcomeLogoDRAVOLIX.Size = new System.Drawing.Size(207, 157);
            this.WelcomeLogoDRAVOLIX.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.WelcomeLogoDRAVOLIX.TabIndex = 370;
            this.WelcomeLogoDRAVOLIX.TabStop = false;
            // 
            // DRAVOLIXLink
            // 
            this.DRAVOLIXLink.ActiveLinkColor = System.Drawing.Color.Red;
            this.DRAVOLIXLink.DisabledLinkColor = System.Drawing.Color.White;
            this.DRAVOLIXLink.Font = new System.Drawing.Font("Trebuchet MS", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DRAVOLIXLink.ForeColor = System.Drawing.Color.White;
            this.DRAVOLIXLink.LinkColor = System.Drawing.Color.White;
            this.DRAVOLIXLink.Location = new System.Drawing.Point(12, 222);
            this.DRAVOLIXLink.Name = "DRAVOLIXLink";
            this.DRAVOLIXLink.Size = new System.Drawing.Size(356, 23);
            this.DRAVOLIXLink.TabIndex = 369;
            this.DRAVOLIXLink.TabStop = true;
            this.DRAVOLIXLink.Text = "www.sizeit-vendor.example";
            this.DRAVOLIXLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DRAVOLIXLink.VisitedLinkColor = System.Drawing.Color.White;
            this.DRAVOLIXLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DRAVOLIXLink_LinkClicked);
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 15.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(12, 187);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(357, 24);
            this.lblTitle.TabIndex = 366;
            this.lblTitle.Text = "DRAVOLIX Size-It";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCONTINUE
            // 
            this.btnCONTINUE.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCONTINUE.Location = new System.Drawing.Point(148, 259);
            this.btnCONTINUE.Name = "btnCONTINUE";
            this.btnCONTINUE.Size = new System.Drawing.Size(85, 23);
            this.btnCONTINUE.TabIndex = 0;
            this.btnCONTINUE.Text = "CONTINUE";
            this.btnCONTINUE.UseVisualStyleBackColor = true;
            this.btnCONTINUE.Click += new System.EventHandler(this.btnCONTINUE_Click);
            // 
            // Welcome_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(152, 15, 7);
            this.ClientSize = new System.Drawing.Size(380, 294);
            this.Controls.Add(this.btnCONTINUE);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.MainMenuMH);
            this.Controls.Add(this.WelcomeLogoDRAVOLIX);
            this.Controls.Add(this.DRAVOLIXLink);
            this.Controls.Add(this.lblTitle);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Welcome_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainMenuMH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WelcomeLogoDRAVOLIX)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
