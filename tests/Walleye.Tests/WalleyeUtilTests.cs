/*
 * Saves a description full of markup characters through one WalleyeUtil, loads it through a fresh
 * one and checks the text comes back unchanged.
 */
using Xunit;

namespace Walleye.Tests {
	public class WalleyeUtilTests {

		[Fact]
		public void SavedPreferencesLoadBackWithMarkupCharactersUnchanged() {
			string text = "Tom & Jerry <b> 'x' \"y\"";
			Ui.WriteData();
			WalleyeUtil saved = new WalleyeUtil();
			saved.LoadPreferences();
			saved.Settings["Timer1Text"] = text;
			saved.SavePreferences();

			WalleyeUtil loaded = new WalleyeUtil();
			loaded.LoadPreferences();

			Assert.Equal(text, loaded.Settings["Timer1Text"]);
		}
	}
}
