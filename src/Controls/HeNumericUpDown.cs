using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Walleye.Controls {
	/// <summary>
	/// Numeric box that selects all of its text when it gains focus or is clicked, so typing
	/// replaces the value instead of inserting into it.
	/// </summary>
	public class HeNumericUpDown : System.Windows.Forms.NumericUpDown {

		#region declarations...

		private System.ComponentModel.Container components = null;

		private delegate void SelectInvoker(int start, int len);

		#endregion

		#region initializers...

		public HeNumericUpDown() {

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.GotFocus += new EventHandler(this.HeNumericUpDown_GotFocus);
			this.Click += new EventHandler(this.HeNumericUpDown_Click);
			// Mono raises no Click for a click in the text, only MouseUp.
			this.MouseUp += new MouseEventHandler(this.HeNumericUpDown_Click);
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if ( components != null ) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		private void HeNumericUpDown_GotFocus(object sender, EventArgs e) {
			// 999 only has to be at least the text length; the selection stops at the end of the
			// text.
			this.Select(0, 999);
		}

		private void HeNumericUpDown_Enter(object sender, System.EventArgs e) {
			SelectInvoker s = new SelectInvoker(this.Select);
			object[] args = new object[2];
			args[0] = 0;
			args[1] = this.Text.Length;
			// BeginInvoke queues the select to run after the current event has been handled.
			this.BeginInvoke(s, args);
		}

		private void HeNumericUpDown_Click(object sender, System.EventArgs e) {
			this.Select(0, 999);
		}

		protected override void UpdateEditText() {
			base.UpdateEditText();
			// Mono leaves ChangingText set when the text was already the same, and would then take
			// the first typed digit for the program's own change and keep the old value.
			this.ChangingText = false;
		}
	}
}
