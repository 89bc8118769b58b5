using System.Collections;
using System.Data;

namespace ServerCommon.Models
{
	// A change to one row of a data set: the row with the key values, added when missing, gets the field values.
	public class UpdateRowAccessor
	{
		private readonly string _tableName;
		private readonly object[] _keyValues;
		private readonly IDictionary _fieldValues;

		public UpdateRowAccessor(string dataSetName, string tableName, object[] keyValues, IDictionary fieldValues)
		{
			DataSetName = dataSetName;
			_tableName = tableName;
			_keyValues = keyValues;
			_fieldValues = fieldValues;
		}

		public string DataSetName { get; }

		public void Access(DataSet dataSet)
		{
			DataTable table = dataSet.Tables[_tableName];
			DataRow row = table.Rows.Find(_keyValues);
			if (row == null)
			{
				row = table.NewRow();
				for (int i = 0; i < _keyValues.Length; i++)
					row[table.PrimaryKey[i]] = _keyValues[i];
				table.Rows.Add(row);
			}
			foreach (DictionaryEntry field in _fieldValues)
				row[(string)field.Key] = field.Value;
		}
	}
}
