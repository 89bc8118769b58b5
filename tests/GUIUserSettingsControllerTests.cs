/*
 * Checks the shared settings controller: saved values are read back and overwritten, a fresh cache
 * finds them in the data file, only "1" and "0" count as on or off, and missing, null and empty
 * keys read as empty.
 */
using System.Data;
using System.IO;
using Torrimex.Navsuite.Data.LocalData;
using Torrimex.Navsuite.DataCaching;
using Torrimex.Navsuite.Common;
using Xunit;

public class GUIUserSettingsControllerTests
{
	// Each run starts with no saved settings, so that every first save adds its row.
	static GUIUserSettingsControllerTests()
	{
		File.Delete(typeof(GUIUserSettings).FullName + ".xml");
	}

	private readonly GUIUserSettingsController _settings = GUIUserSettingsController.Instance;

	[Fact]
	public void SavedSettingIsReadBackAndKeptInTheFile()
	{
		_settings.SaveSetting("it's", "first");
		Assert.Equal("first", _settings.GetSetting("it's"));
		// A second save of the same key must replace its value, with the quotes in the key and the
		// value kept as they are.
		_settings.SaveSetting("it's", "a'b");
		Assert.Equal("a'b", _settings.GetSetting("it's"));
		// A later run's cache reads the value back from the data file.
		DataSet kept = new DataCache().GetDataSet(typeof(GUIUserSettings));
		Assert.Equal("a'b", kept.Tables["GUIUserSetting"].Rows.Find("it's")["Value"]);
	}

	[Fact]
	public void SettingIsOnOnlyForOneAndZero()
	{
		_settings.SaveSetting("on", "1");
		_settings.SaveSetting("off", "0");
		_settings.SaveSetting("other", "yes");
		Assert.True(_settings.SettingIsOn("on"));
		Assert.False(_settings.SettingIsOn("off"));
		// Values other than "1" and "0", and keys never saved, give null, not false.
		Assert.Null(_settings.SettingIsOn("other"));
		Assert.Null(_settings.SettingIsOn("never saved"));
	}

	[Fact]
	public void MissingNullAndEmptyKeysGiveEmpty()
	{
		_settings.SaveSetting("", "1");
		Assert.Equal("", _settings.GetSetting(""));
		Assert.Equal("", _settings.GetSetting(null));
		Assert.Equal("", _settings.GetSetting("never saved"));
	}
}
