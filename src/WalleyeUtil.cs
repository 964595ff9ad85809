using System;
using System.Xml;
using System.Drawing;
using System.Text;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Windows.Forms;

namespace Walleye {

	#region define WalleyeUtil class

	/// <summary>
	/// Walleye Utility Library
	/// </summary>
	public class WalleyeUtil {

		// string for link
		public string LinkURL		= "www.PriviVo.example";

		// my title
		public string Title			= "PriviVo Alarm Manager v1.00";

		#region define variables...

		#region define references to resource handles

		// define plcae to save all the current user settings
		public Hashtable Settings	= new Hashtable();

		// the icon file
		public Icon WalleyeIcon;

		// alarm icon
		public Icon WalleyeAlarmIcon;

		// walleye graphic
		public Image WalleyeGraphic;

		// status graphic
		public Image WalleyeGraphicStatus;

		// the license text
		public string WalleyeLicense;
		#endregion

		// colors
		public Color NegColor = new Color();
		public Color PosColor = new Color();
		public Color NegStatusColor = new Color();
		public Color PosStatusColor = new Color();

		// writer for saving the preferences
		private XmlTextWriter xWriter;

		// reader for loading the preferences
		private XmlTextReader xReader;

		// string holding what is called as default # for resources
		// allows for setting these in one spot and avoiding
		// mixups from littered references elsewhere
		private string walleyeGraphicRes = "Walleye.Embedded.walleye.bmp";
		/// <summary>
		/// Each name is default namespace, folder and file name joined by dots. If one doesn't
		/// match, GetManifestResourceStream returns null and loading drops into the catch below.
		/// </summary>
		private string walleyeGraphicStatusRes = "Walleye.Embedded.status.bmp";
		private string walleyeIconRes = "Walleye.Embedded.App.ico";
		private string walleyeAlarmIconRes = "Walleye.Embedded.Alarm.ico";
		private string walleyeLicenseRes = "Walleye.Embedded.license.txt";

		// store the working directory, where walleye.xml is kept
		private string workingDirectory;

		#endregion

		// constructor
		public WalleyeUtil() {
			// create the file location
			workingDirectory = Directory.GetCurrentDirectory();

			// get resources
			getResources();

			// other bits
			NegColor = Color.FromArgb(192,0,0);
			PosColor = Color.FromArgb(0,0,0);
			NegStatusColor = Color.FromArgb(192,0,0);
			PosStatusColor = Color.FromArgb(91,67,29);

		}

		#region resource helpers...

		// retrieve the embedded resources
		private void getResources() {
			// One failure ends the whole block. Every resource after the failing one stays null,
			// so the order of these loads decides what is still usable.
			try {
				Stream oStream;
				Assembly a = System.Reflection.Assembly.GetExecutingAssembly();

				// get the logo graphic
				oStream = a.GetManifestResourceStream(this.walleyeGraphicRes);
				this.WalleyeGraphic = System.Drawing.Image.FromStream(oStream);

				// get the status graphic
				oStream = a.GetManifestResourceStream(this.walleyeGraphicStatusRes);
				this.WalleyeGraphicStatus = System.Drawing.Image.FromStream(oStream);

				// get the alarm icon
				oStream = a.GetManifestResourceStream(this.walleyeAlarmIconRes);
				this.WalleyeAlarmIcon = new System.Drawing.Icon(oStream);

				// get the app icon
				oStream = a.GetManifestResourceStream(this.walleyeIconRes);
				this.WalleyeIcon = new System.Drawing.Icon(oStream);

				// get the license text
				oStream = a.GetManifestResourceStream(this.walleyeLicenseRes);
				StreamReader oTextStream = new StreamReader(oStream);
				this.WalleyeLicense = oTextStream.ReadToEnd();

			} catch {

				MessageBox.Show("Fatal Error. Could not get embedded resources.");
			}

		}

		#endregion

		#region preferences...

		/// <summary>Save the preferences file</summary>
		public void SavePreferences() {
			try {
				// Creating the writer overwrites any existing file. It writes UTF-16 with a byte
				// order mark, which the reader uses to detect the encoding.
				xWriter = new XmlTextWriter( workingDirectory + @"\walleye.xml", Encoding.Unicode );
			}
			catch (Exception e) {
				MessageBox.Show("Could not save preferences. " + e.Message);
				return;
			}

			// format the xml creation
			xWriter.Formatting = Formatting.Indented;

			//	<?xml version="1.0"?>
			//	<Settings>
			xWriter.WriteStartDocument();
			// Settings is left open here. Close writes its end tag and ends the document.
			xWriter.WriteStartElement("Settings");

			writePrefs();

			// close the top tag
			xWriter.Close();

		}

		// write preferences
		private void writePrefs() {
			// timer and display settings
			xWriter.WriteElementString("Timer1Time", xmlSafe(this.Settings["Timer1Time"].ToString()));
			// Every key must already be in Settings, as LoadPreferences seeds them; a missing key
			// throws NullReferenceException. Text is escaped twice, by xmlSafe and again by the
			// writer, so "&" is stored as "&amp;amp;". Reading removes one level and unXmlSafe
			// removes the other.
			xWriter.WriteElementString("Timer1Text", xmlSafe(this.Settings["Timer1Text"].ToString()));
			xWriter.WriteElementString("Timer1Active", xmlSafe(this.Settings["Timer1Active"].ToString()));
			xWriter.WriteElementString("Timer2Time", xmlSafe(this.Settings["Timer2Time"].ToString()));
			xWriter.WriteElementString("Timer2Text", xmlSafe(this.Settings["Timer2Text"].ToString()));
			xWriter.WriteElementString("Timer2Active", xmlSafe(this.Settings["Timer2Active"].ToString()));
			xWriter.WriteElementString("Timer3Time", xmlSafe(this.Settings["Timer3Time"].ToString()));
			xWriter.WriteElementString("Timer3Text", xmlSafe(this.Settings["Timer3Text"].ToString()));
			xWriter.WriteElementString("Timer3Active", xmlSafe(this.Settings["Timer3Active"].ToString()));
			xWriter.WriteElementString("Timer4Time", xmlSafe(this.Settings["Timer4Time"].ToString()));
			xWriter.WriteElementString("Timer4Text", xmlSafe(this.Settings["Timer4Text"].ToString()));
			xWriter.WriteElementString("Timer4Active", xmlSafe(this.Settings["Timer4Active"].ToString()));
			xWriter.WriteElementString("Timer5Time", xmlSafe(this.Settings["Timer5Time"].ToString()));
			xWriter.WriteElementString("Timer5Text", xmlSafe(this.Settings["Timer5Text"].ToString()));
			xWriter.WriteElementString("Timer5Active", xmlSafe(this.Settings["Timer5Active"].ToString()));
			xWriter.WriteElementString("StatusWindowDelay", xmlSafe(this.Settings["StatusWindowDelay"].ToString()));
			xWriter.WriteElementString("StatusWindowOnMouseOver", xmlSafe(this.Settings["StatusWindowOnMouseOver"].ToString()));
			xWriter.WriteElementString("QuietMode", xmlSafe(this.Settings["QuietMode"].ToString()));
		}

		// sets all to defaults
		private void setDefaultSettings() {
			// set timer and display settings
			this.Settings.Add("Timer1Time", "");
			// Add throws ArgumentException on a key that already exists, so this can run only once
			// per instance.
			this.Settings.Add("Timer1Text", "");
			this.Settings.Add("Timer1Active", "off");
			this.Settings.Add("Timer2Time", "");
			this.Settings.Add("Timer2Text", "");
			this.Settings.Add("Timer2Active", "off");
			this.Settings.Add("Timer3Time", "");
			this.Settings.Add("Timer3Text", "");
			this.Settings.Add("Timer3Active", "off");
			this.Settings.Add("Timer4Time", "");
			this.Settings.Add("Timer4Text", "");
			this.Settings.Add("Timer4Active", "off");
			this.Settings.Add("Timer5Time", "");
			this.Settings.Add("Timer5Text", "");
			this.Settings.Add("Timer5Active", "off");
			this.Settings.Add("StatusWindowDelay", "5");
			this.Settings.Add("StatusWindowOnMouseOver", "yes");
			this.Settings.Add("QuietMode", "no");
		}

		/// <summary>Loads the preference file</summary>
		public void LoadPreferences() {

			// FIRST: set some defaults
			// this builds a default setting for all options
			// in case one is missing from the xml for some
			// reason we can't interpret your xml tags
			setDefaultSettings();

			try {
				xReader = new XmlTextReader( workingDirectory + @"\walleye.xml" );

				// never resolve external entities
				xReader.XmlResolver = null;

				// move from start to first node
				xReader.Read();

			}
			catch {
				// With no file, the defaults set above are the settings in use.
				xReader.Close();
				MessageBox.Show("No existing data file found.");
				return;
			}



			// read to the settings header node
			while (xReader.Name!="Settings" && !xReader.EOF) {
				// Skips the declaration and anything else before the Settings element.
				xReader.Read();
			}

			// if not eof, proceed
			if (!xReader.EOF) {


				#region read every node from this position until eof
				while (!xReader.EOF) {

					xReader.Read();

					// Whitespace and text nodes have an empty name and are skipped. Every named
					// node becomes a key, so unknown tags add entries and known ones replace the
					// defaults. ReadString leaves the reader on the element's end tag.
					if (xReader.Name!="") {

						this.Settings[unXmlSafe(xReader.Name)] = unXmlSafe(xReader.ReadString());

					}

				}
				#endregion end loop



			}

			// close the preferences file
			xReader.Close();

		}


		#endregion

		// workarounds for XML foibles
		private string xmlSafe(string inString) {
			string outString = inString;
			System.Char quot = '"';
			// "&" must be replaced first. Otherwise the entities added below would be escaped
			// again, turning "<" into "&amp;lt;".
			outString = outString.Replace("&", "&amp;");
			outString = outString.Replace(">", "&gt;");
			outString = outString.Replace("<", "&lt;");
			outString = outString.Replace("'", "&apos;");
			outString = outString.Replace(quot.ToString(), "&quot;");
			return outString;
		}

		// workarounds for XML foibles
		private string unXmlSafe(string inString) {
			string outString = inString;
			System.Char quot = '"';
			outString = outString.Replace("&gt;", ">");
			outString = outString.Replace("&lt;", "<");
			outString = outString.Replace("&apos;", "'");
			outString = outString.Replace("&quot;", quot.ToString());
			// "&" is restored last, so that an entity written as text is not decoded twice.
			outString = outString.Replace("&amp;", "&");
			return outString;
		}

	}

	#endregion

}
