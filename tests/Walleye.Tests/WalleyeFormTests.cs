/*
 * Tests the main alarm form through its controls and private fields. Each test writes the data
 * file, starts the form with Ui.Start and acts by clicking buttons or menu items or by setting
 * values. It pumps the message loop so timers and events run, then ends with Ui.Exit. All tests
 * share one data file in the working directory, so parallel runs are turned off. Several
 * assertions rely on timing windows of a few hundred milliseconds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Walleye.Controls;
using Walleye.Forms;
using Xunit;

namespace Walleye.Tests {
	public class WalleyeFormTests {

		/// <summary>
		/// Colour of a main-form countdown label for a passed alarm.
		/// </summary>
		static readonly Color NegColor = Color.FromArgb(192, 0, 0);
		/// <summary>
		/// Colour of a main-form countdown label for a pending alarm.
		/// </summary>
		static readonly Color PosColor = Color.FromArgb(0, 0, 0);

		[Fact]
		public void StartFillsPanelsAndOptionsFromDataFile() {
			// Timer1Active is left out, so alarm 1 starts inactive. Timer4Time cannot be parsed,
			// yet start must still fill every other field.
			Ui.WriteData("Timer1Text", "one", "Timer2Text", "two", "Timer3Text", "three", "Timer4Text", "four", "Timer5Text", "five",
				"Timer2Active", "yes", "Timer4Time", "not a date", "QuietMode", "yes", "StatusWindowDelay", "7", "StatusWindowOnMouseOver", "no");
			WalleyeForm form = Ui.Start();

			Assert.Equal("Walleye Alarm Manager", form.Text);
			Assert.Equal(new[] { "one", "two", "three", "four", "five" },
				new[] { form.txtDesc1.Text, form.txtDesc2.Text, form.txtDesc3.Text, form.txtDesc4.Text, form.txtDesc5.Text });
			Assert.False(form.chkActive1.Checked);
			Assert.True(form.chkActive2.Checked);
			Assert.True(Ui.Find<CheckBox>(form, "chkQuietMode").Checked);
			Assert.Equal(7, form.numStatusDelay.Value);
			Assert.False(Ui.Find<CheckBox>(form, "chkShowStatus").Checked);

			// a second start while this one runs says so, and closes once the message is answered
			Mutex held = WalleyeForm.mutex;
			// Set on the UI thread by the helper thread's callback and read once the second form
			// has given up.
			string message = null;
			// The second form's message box blocks this thread in its own loop. A helper thread
			// waits 500 ms, then uses BeginInvoke to run on the UI thread, where it reads the
			// box's text from a private field and closes it.
			new Thread(delegate() {
				Thread.Sleep(500);
				form.BeginInvoke((MethodInvoker)delegate {
					foreach (Form box in Application.OpenForms) {
						if (box.GetType().Name == "MessageBoxForm") {
							message = Ui.Field<string>(box, "msgbox_text");
							box.Close();
							break;
						}
					}
				});
			}).Start();
			WalleyeForm second = new WalleyeForm();
			second.Show();
			Ui.Pump(300);
			// The second form put its own mutex in the static field. Closing that mutex and
			// restoring the first one lets later starts release the right mutex.
			WalleyeForm.mutex.Close();
			WalleyeForm.mutex = held;
			Assert.Equal("This program is already running.", message);
			Assert.True(second.IsDisposed);
			Ui.Exit(form);
		}

		[Fact]
		public void SetMakesAlarmTimeNowPlusOffset() {
			Ui.WriteData();
			WalleyeForm form = Ui.Start();
			Ui.Find<HeNumericUpDown>(form, "numDays1").Value = 1;
			Ui.Find<HeNumericUpDown>(form, "numHours1").Value = 2;
			// the minutes come through the box's own text box, as typing does
			Ui.Find<HeNumericUpDown>(form, "numMinutes1").Controls.OfType<TextBox>().Single().Text = "3";

			// Computing the bounds just before and just after the click brackets the set time.
			// With 1 day, 2 hours and 3 minutes, the picker must land in that window.
			DateTime before = DateTime.Now.AddDays(1).AddHours(2).AddMinutes(3);
			Ui.Find<Button>(form, "cmdSetRel1").PerformClick();
			DateTime after = DateTime.Now.AddDays(1).AddHours(2).AddMinutes(3);

			DateTime set = Ui.Find<DateTimePicker>(form, "dteAbsolute1").Value;
			Assert.InRange(set, before, after);
			Ui.Exit(form);
		}

		[Fact]
		public void CountdownShowsSignAndColourEachTick() {
			// The extra 30 seconds keeps the minutes at 3 after the 1.5 s pump: 3m 30s less 1.5s
			// still shows "3m". Without them the label would show 2m.
			DateTime future = DateTime.Now.AddDays(1).AddHours(2).AddMinutes(3).AddSeconds(30);
			Ui.WriteData("QuietMode", "yes",
				"Timer1Time", DateTime.Now.AddMinutes(-5).ToString(), "Timer1Active", "yes",
				"Timer3Time", future.ToString(), "Timer3Active", "yes");
			WalleyeForm form = Ui.Start();
			Ui.Pump(1500);

			// Five minutes past shows a leading minus sign and the passed-alarm colour.
			Assert.StartsWith("-5m ", form.lblCountDown1.Text);
			Assert.Equal(NegColor, form.lblCountDown1.ForeColor);
			Assert.StartsWith("1d 2h 3m ", form.lblCountDown3.Text);
			// The label ends with the alarm's short date and short time, each after " | ".
			Assert.EndsWith("| " + future.ToShortDateString() + " | " + future.ToShortTimeString(), form.lblCountDown3.Text);
			Assert.Equal(PosColor, form.lblCountDown3.ForeColor);
			Ui.Exit(form);
		}

		[Fact]
		public void AlarmFallsDueOncePerExpiryAndTrayRearmsIt() {
			// The alarm is due 3 seconds after start.
			Ui.WriteData("Timer1Time", DateTime.Now.AddSeconds(3).ToString(), "Timer1Active", "yes");
			WalleyeForm form = Ui.Start();
			Assert.False(form.AlarmExpired1);
			// 4.2 seconds passes the due time, so a tick marks alarm 1 expired while alarm 2 stays
			// untouched.
			Ui.Pump(4200);
			Assert.True(form.AlarmExpired1);
			Assert.False(form.AlarmExpired2);

			// with the clock held, going to the tray re-arms it, and the next tick sounds it again
			System.Windows.Forms.Timer timer = Ui.Field<System.Windows.Forms.Timer>(form, "timer");
			// Stopping the timer keeps any tick from marking the alarm again while the window
			// minimizes.
			timer.Enabled = false;
			form.WindowState = FormWindowState.Minimized;
			Ui.Pump(500);
			Assert.False(form.AlarmExpired1);
			timer.Enabled = true;
			// The due time has passed, so the first tick after the timer restarts marks the alarm
			// expired again.
			Ui.Pump(1300);
			Assert.True(form.AlarmExpired1);
			Ui.Exit(form);
		}

		[Fact]
		public void SnoozeMovesOnlyThatAlarm() {
			Ui.WriteData();
			WalleyeForm form = Ui.Start();
			// Alarm 1's time is saved to show that snoozing alarm 2 leaves it unchanged.
			DateTime first = Ui.Find<DateTimePicker>(form, "dteAbsolute1").Value;
			DateTime before = DateTime.Now.AddMinutes(15);
			// Mono's menu runs its own loop until it closes: choose "15 min" there, then close it
			MenuItem item = Ui.Field<MenuItem>(form, "mi15m");
			// The button click stays blocked in the menu's loop. After 300 ms a helper thread
			// clicks the 15-minute item on the UI thread, then calls the menu's non-public Hide so
			// the click returns.
			new Thread(delegate() {
				Thread.Sleep(300);
				form.BeginInvoke((MethodInvoker)delegate {
					item.PerformClick();
					typeof(ContextMenu).GetMethod("Hide", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(item.Parent, null);
				});
			}).Start();
			// The click returns only after the helper thread has hidden the menu.
			Ui.Find<Button>(form, "cmdSnooze2").PerformClick();
			DateTime after = DateTime.Now.AddMinutes(15);

			Assert.InRange(Ui.Find<DateTimePicker>(form, "dteAbsolute2").Value, before, after);
			Assert.Equal(first, Ui.Find<DateTimePicker>(form, "dteAbsolute1").Value);

			// the right-click menu snoozes the button that the mouse last entered
			typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Find<Button>(form, "cmdSnooze3"), new object[] { EventArgs.Empty });
			before = DateTime.Now.AddMinutes(5);
			Ui.Field<MenuItem>(form, "mi5m").PerformClick();
			// The menu item, clicked without any button, moves the alarm of the button last
			// entered, which is alarm 3.
			Assert.InRange(Ui.Find<DateTimePicker>(form, "dteAbsolute3").Value, before, DateTime.Now.AddMinutes(5));
			Ui.Exit(form);
		}

		[Fact]
		public void MinimizeGoesToTrayAndOpenBringsWindowBack() {
			Ui.WriteData();
			WalleyeForm form = Ui.Start();
			// The file is deleted so that its return shows minimizing writes the settings.
			File.Delete(Ui.DataFile);
			NotifyIcon icon = Ui.Field<NotifyIcon>(form, "systrayIcon");

			form.WindowState = FormWindowState.Minimized;
			Ui.Pump(300);
			Assert.False(form.Visible);
			Assert.True(icon.Visible);
			Assert.True(File.Exists(Ui.DataFile));

			// Restoring from the tray menu shows the window in its normal state again and hides
			// the icon.
			Ui.Field<MenuItem>(form, "miRestore").PerformClick();
			Ui.Pump(200);
			Assert.True(form.Visible);
			Assert.False(icon.Visible);
			Assert.Equal(FormWindowState.Normal, form.WindowState);
			Ui.Exit(form);
		}

		[Fact]
		public void AboutShowsTitleAndLicence() {
			Ui.WriteData();
			WalleyeForm form = Ui.Start();
			Ui.Find<Button>(form, "cmdAbout").PerformClick();
			Ui.Pump(200);

			About about = Ui.OpenForm<About>();
			Assert.Equal("PriviVo Alarm Manager v1.00", about.Text);
			Assert.StartsWith("(C) Copyright 2006 John Sample.", Ui.Find<TextBox>(about, "txtLicense").Text);
			Ui.Find<Button>(about, "cmdClose").PerformClick();
			Ui.Pump(100);
			// Closing removes the About window from the open forms.
			Assert.Null(Ui.OpenForm<About>());
			Ui.Exit(form);
		}

		[Fact]
		public void ExitSavesSettingsThatTheNextStartLoads() {
			Ui.WriteData();
			WalleyeForm form = Ui.Start();
			// A fixed value lets the reloaded picker be compared exactly.
			DateTime time = new DateTime(2031, 5, 6, 7, 8, 0);
			Ui.Find<DateTimePicker>(form, "dteAbsolute5").Value = time;
			form.txtDesc5.Text = "dentist";
			form.chkActive5.Checked = true;
			form.numStatusDelay.Value = 9;
			Ui.Find<CheckBox>(form, "chkQuietMode").Checked = true;
			// The file is deleted so that the next start can only read back what exiting wrote.
			File.Delete(Ui.DataFile);
			Ui.Exit(form);
			Assert.True(form.IsDisposed);

			WalleyeForm next = Ui.Start();
			Assert.Equal(time, Ui.Find<DateTimePicker>(next, "dteAbsolute5").Value);
			Assert.Equal("dentist", next.txtDesc5.Text);
			Assert.True(next.chkActive5.Checked);
			Assert.Equal(9, next.numStatusDelay.Value);
			Assert.True(Ui.Find<CheckBox>(next, "chkQuietMode").Checked);
			Ui.Exit(next);
		}

		[Fact]
		public void NumberBoxSelectsAllItsTextOnFocusAndClick() {
			Ui.WriteData();
			WalleyeForm form = Ui.Start();
			HeNumericUpDown days = Ui.Find<HeNumericUpDown>(form, "numDays1");
			// Two digits, so selecting all gives a selection length of 2.
			days.Value = 12;
			days.Focus();
			Ui.Pump(100);

			TextBox edit = null;
			foreach (Control c in days.Controls) {
				if (c is TextBox) {
					edit = (TextBox)c;
				}
			}
			Assert.Equal("12", edit.Text);
			Assert.Equal(2, edit.SelectionLength);

			// a click in the text, after which Mono raises MouseUp on the box
			edit.Select(1, 0);
			// MouseUp is raised through the non-public handler. The selection must grow back from
			// an empty caret to both digits.
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(days, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			Assert.Equal(2, edit.SelectionLength);
			Ui.Exit(form);
		}
	}
}
