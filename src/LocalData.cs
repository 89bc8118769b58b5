using System.Data;

namespace Torrimex.Navsuite.Data.LocalData
{
	// The user's GUI settings: a row of Key and Value for each setting.
	public class GUIUserSettings : DataSet
	{
		public GUIUserSettings()
		{
			DataTable table = Tables.Add("GUIUserSetting");
			table.PrimaryKey = new[] { table.Columns.Add("Key") };
			table.Columns.Add("Value");
		}
	}
}
