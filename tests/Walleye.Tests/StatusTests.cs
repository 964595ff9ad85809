/*
 * Checks the status window end to end. It writes data with a passed active alarm, an inactive
 * alarm and a pending active alarm, and opens the window from the main form's menu. It then checks
 * which lines appear, their text and colour, and that the window closes after one second.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Walleye.Forms;
using Xunit;

namespace Walleye.Tests {
	public class StatusTests {

		[Fact]
		public void StatusListsActiveAlarmsInTheirColourAndClosesAfterDelay() {
			Ui.WriteData("QuietMode", "yes", "StatusWindowDelay", "1",
				"Timer1Time", DateTime.Now.AddHours(-1).ToString(), "Timer1Text", "past", "Timer1Active", "yes",
				"Timer2Time", DateTime.Now.AddHours(-1).ToString(), "Timer2Text", "off", "Timer2Active", "no",
				"Timer3Time", DateTime.Now.AddHours(1).ToString(), "Timer3Text", "future", "Timer3Active", "yes");
			WalleyeForm form = Ui.Start();
			Ui.Pump(1500);

			Ui.Field<MenuItem>(form, "miStatus").PerformClick();
			// The countdown is read before any pumping, so it still matches the text the status
			// window copied when it was built.
			string countDown = form.lblCountDown1.Text;
			Ui.Pump(100);
			Status status = Ui.OpenForm<Status>();

			Assert.Equal("past", Ui.Find<Label>(status, "lblDesc1").Text);
			Assert.Equal(countDown, Ui.Find<Label>(status, "lblCountDown1").Text);
			Assert.Equal(Color.FromArgb(192, 0, 0), Ui.Find<Label>(status, "lblCountDown1").ForeColor);
			Assert.Empty(status.Controls.Find("lblDesc2", true));
			Assert.Equal("future", Ui.Find<Label>(status, "lblDesc3").Text);
			Assert.Equal(Color.FromArgb(91, 67, 29), Ui.Find<Label>(status, "lblCountDown3").ForeColor);

			// 1800 ms covers the 1000 ms close interval; closing a form shown without a dialog
			// disposes it.
			Ui.Pump(1800);
			Assert.True(status.IsDisposed);
			Ui.Exit(form);
		}
	}
}
