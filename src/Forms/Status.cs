using System;
using System.Drawing;
using System.Windows.Forms;

namespace Walleye.Forms {
	/// <summary>
	/// Status window: lists the active alarms, then closes itself after the Status Window Delay.
	/// </summary>
	public class Status : Form
	{

		#region declare variables...
		private System.Windows.Forms.PictureBox picStatus;
		private System.Windows.Forms.Timer tmrClose;

		/////
		// globals to save local references
		private WalleyeUtil w;

		// top of the next alarm line
		private int lineTop = 6;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Initializers ...

		#region constructors...
		/// <summary>Constructor</summary>
		/// <param name="f">Main form holding the alarms</param>
		/// <param name="wu">Walleye Utility class</param>
		public Status( WalleyeForm f, WalleyeUtil wu ) {

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.w = wu;

			this.tmrClose.Tick += new System.EventHandler(this.tmrClose_Tick);

			// fill in caption, icon and graphic
			this.picStatus.Image = this.w.WalleyeGraphicStatus;
			this.Icon = this.w.WalleyeIcon;
			this.Text = this.w.Title;

			// one line for each active alarm
			this.addLine(1, f.chkActive1, f.txtDesc1, f.lblCountDown1, f.AlarmExpired1);
			this.addLine(2, f.chkActive2, f.txtDesc2, f.lblCountDown2, f.AlarmExpired2);
			this.addLine(3, f.chkActive3, f.txtDesc3, f.lblCountDown3, f.AlarmExpired3);
			this.addLine(4, f.chkActive4, f.txtDesc4, f.lblCountDown4, f.AlarmExpired4);
			this.addLine(5, f.chkActive5, f.txtDesc5, f.lblCountDown5, f.AlarmExpired5);

			// close after the Status Window Delay, in seconds
			this.tmrClose.Interval = (int)f.numStatusDelay.Value * 1000;
			this.tmrClose.Enabled = true;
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
			this.components = new System.ComponentModel.Container();
			this.picStatus = new System.Windows.Forms.PictureBox();
			this.tmrClose = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// picStatus
			// 
			this.picStatus.Location = new System.Drawing.Point(6, 6);
			this.picStatus.Name = "picStatus";
			this.picStatus.Size = new System.Drawing.Size(48, 48);
			this.picStatus.TabIndex = 0;
			this.picStatus.TabStop = false;
			// 
			// Status
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(490, 112);
			this.Controls.Add(this.picStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Status";
			this.ShowInTaskbar = false;
			this.Text = "Alarm Status";
			this.ResumeLayout(false);

		}
		#endregion

		#region functions...

		// adds a line with the alarm's description and countdown, if the alarm is active
		private void addLine(int alarm, CheckBox chkActive, TextBox txtDesc, Label lblCountDown, bool expired) {
			if (!chkActive.Checked) {
				return;
			}

			Label lblDesc = new Label();
			lblDesc.Location = new System.Drawing.Point(60, this.lineTop);
			lblDesc.Name = "lblDesc" + alarm;
			lblDesc.Size = new System.Drawing.Size(200, 20);
			lblDesc.Text = txtDesc.Text;
			lblDesc.UseMnemonic = false;

			Label lblTime = new Label();
			lblTime.ForeColor = (expired ? this.w.NegStatusColor : this.w.PosStatusColor);
			lblTime.Location = new System.Drawing.Point(264, this.lineTop);
			lblTime.Name = "lblCountDown" + alarm;
			lblTime.Size = new System.Drawing.Size(220, 20);
			lblTime.Text = lblCountDown.Text;

			this.Controls.Add(lblDesc);
			this.Controls.Add(lblTime);
			this.lineTop += 20;
		}

		private void tmrClose_Tick(object sender, System.EventArgs e) {
			this.tmrClose.Enabled = false;
			this.Close();
		}

		#endregion
	}
}
