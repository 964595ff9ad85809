using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Walleye.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Walleye.Tests {
	/// <summary>Starts the main form as Main does and reaches its parts by name.</summary>
	static class Ui {

		public static string DataFile = Path.Combine(Directory.GetCurrentDirectory(), "walleye.xml");

		// writes walleye.xml from name/value pairs, as the program would find it at start
		public static void WriteData(params string[] pairs) {
			string xml = "<?xml version=\"1.0\"?>\n<Settings>\n";
			for (int i = 0; i < pairs.Length; i += 2) {
				xml += "<" + pairs[i] + ">" + pairs[i + 1] + "</" + pairs[i] + ">\n";
			}
			File.WriteAllText(DataFile, xml + "</Settings>\n");
		}

		// builds and shows the form; the mutex a previous form held is released first
		public static WalleyeForm Start() {
			if (WalleyeForm.mutex != null) {
				WalleyeForm.mutex.Close();
			}
			WalleyeForm form = new WalleyeForm();
			form.Show();
			Pump(200);
			return form;
		}

		public static void Pump(int milliseconds) {
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		public static T Find<T>(Form form, string name) where T : Control {
			return (T)form.Controls.Find(name, true)[0];
		}

		public static T Field<T>(object owner, string name) {
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		public static T OpenForm<T>() where T : Form {
			foreach (Form form in Application.OpenForms) {
				if (form is T) {
					return (T)form;
				}
			}
			return null;
		}

		// Exit, as the button does
		public static void Exit(WalleyeForm form) {
			Find<Button>(form, "cmdExit").PerformClick();
			Pump(100);
		}
	}
}
