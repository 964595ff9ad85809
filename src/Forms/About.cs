/*
 * Shows a fixed-size about dialog whose link, version label, image, window icon, title and license
 * text are all taken from the WalleyeUtil passed to the constructor. The constructor builds the
 * controls, hooks the close button and link handlers, and then copies those values in. Clicking
 * the link opens the utility's LinkURL, and the Close button ends the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace Walleye.Forms {
	/// <summary>
	/// About box.
	/// </summary>
	public class About : Form
	{

		#region declare variables...
		private System.Windows.Forms.PictureBox picWalleye;
		private System.Windows.Forms.TextBox txtLicense;
		private System.Windows.Forms.Button cmdClose;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.LinkLabel lblLink;

		/////
		// globals to save local references
		private WalleyeUtil w;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        #endregion

        #region Initializers ...

        #region constructors...
        /// <summary>Constructor</summary>
		/// <param name="wu">Walleye Utility class</param>
		public About( WalleyeUtil wu ) {

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Kept so the link handler can read LinkURL again when the link is clicked.
			this.w = wu;

			this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
			lblLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(lblLink_LinkClicked);

			// set communcation for cancel/accept buttons
			this.CancelButton = this.cmdClose;
			// With the same button as both cancel and accept, Enter and Esc both close the dialog.
			this.AcceptButton = this.cmdClose;

			/////////////////////////////////////
			// LOAD APP SETTINGS

			// fill in link, version, graphics and license text
			this.lblLink.Text = this.w.LinkURL;
			// Links[0] is the label's single link; setting the label's text above makes it cover
			// the whole new text.
			this.lblLink.Links[0].LinkData = this.w.LinkURL;
			this.lblLink.Links[0].Enabled = true;
			this.lblVersion.Text = this.w.Title;
			this.setAboutText();
			this.picWalleye.Image = this.w.WalleyeGraphic;
			this.Icon = this.w.WalleyeIcon;
			this.Text = this.w.Title;
			// Runs after setAboutText, so the box ends up showing the embedded license text rather
			// than the text setAboutText wrote.
			this.txtLicense.Text = this.w.WalleyeLicense;

		}
		
		/// <summary>Clean up any resources being used.</summary>
		protected override void Dispose( bool disposing ) {
			if ( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion
        #endregion

        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.picWalleye = new System.Windows.Forms.PictureBox();
			this.txtLicense = new System.Windows.Forms.TextBox();
			this.cmdClose = new System.Windows.Forms.Button();
			this.lblLink = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picWalleye
			// 
			this.picWalleye.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picWalleye.Location = new System.Drawing.Point(6, 54);
			this.picWalleye.Name = "picWalleye";
			this.picWalleye.Size = new System.Drawing.Size(120, 120);
			this.picWalleye.TabIndex = 0;
			this.picWalleye.TabStop = false;
			// 
			// txtLicense
			// 
			this.txtLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtLicense.Location = new System.Drawing.Point(132, 54);
			this.txtLicense.Multiline = true;
			this.txtLicense.Name = "txtLicense";
			this.txtLicense.ReadOnly = true;
			this.txtLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtLicense.Size = new System.Drawing.Size(240, 120);
			this.txtLicense.TabIndex = 1;
			this.txtLicense.Text = "";
			// 
			// cmdClose
			// 
			this.cmdClose.Location = new System.Drawing.Point(288, 180);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(84, 36);
			this.cmdClose.TabIndex = 0;
			this.cmdClose.Text = "Close";
			// 
			// lblLink
			// 
			this.lblLink.AutoSize = true;
			this.lblLink.Location = new System.Drawing.Point(6, 36);
			this.lblLink.Name = "lblLink";
			this.lblLink.Size = new System.Drawing.Size(155, 16);
			this.lblLink.TabIndex = 3;
			this.lblLink.TabStop = true;
			this.lblLink.Text = "http://www.PriviVo.example";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(322, 27);
			this.label1.TabIndex = 4;
			this.label1.Text = "PriviVo Alarm Manager";
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(162, 36);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(210, 18);
			this.lblVersion.TabIndex = 5;
			this.lblVersion.Text = "Version";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(378, 220);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblLink);
			this.Controls.Add(this.txtLicense);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.picWalleye);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "About";
			this.Text = "PriviVo Alarm Manager";
			this.ResumeLayout(false);

		}
        #endregion

        #region functions...

        private void cmdClose_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		private void setAboutText() {
			this.txtLicense.Text = @"(C) Copyright 2006 John Sample. All rights reserved.";
		}

		private void lblLink_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e) {


			// Opens the address from the utility object, not the label's LinkData.
			System.Diagnostics.Process.Start(this.w.LinkURL);
		}

        #endregion
    }
}
