using System;

namespace Torrimex.Navsuite.EventMediatorPublishableEvents
{
	// Published by the data cache once a cached data set has changed.
	public class CachedDataSetRefreshedEventArgs : EventArgs
	{
		public CachedDataSetRefreshedEventArgs(string dataSetName)
		{
			DataSetName = dataSetName;
		}

		public string DataSetName { get; }
	}
}
