/*
 * Caches one data set per type behind a lock, loading it from its XML file on first use; reads get
 * copies, while changes go to the cached set, then its file, then subscribers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ServerCommon.Models;
using Torrimex.Navsuite.EventMediator;
using Torrimex.Navsuite.EventMediatorPublishableEvents;

namespace Torrimex.Navsuite.DataCaching
{
	// Keeps one data set of each type, read from and written to the XML file named after it in the current folder.
	public class DataCache
	{
		public static DataCache Instance { get; } = new DataCache();

		private readonly Dictionary<Type, DataSet> _dataSets = new Dictionary<Type, DataSet>();

		public DataSet GetDataSet(Type type)
		{
			// Callers get a copy, so their edits never reach the cached set.
			lock (_dataSets)
				return Kept(type).Copy();
		}

		public void AccessDataCache(UpdateRowAccessor accessor)
		{
			lock (_dataSets)
			{
				DataSet dataSet = Kept(Type.GetType(accessor.DataSetName));
				accessor.Access(dataSet);
				dataSet.WriteXml(accessor.DataSetName + ".xml");
			}
			// This is published after the lock is released, so other threads are not held up while
			// the handlers run.
			EventMediatorFacade.Publish(new CachedDataSetRefreshedEventArgs(accessor.DataSetName));
		}

		private DataSet Kept(Type type)
		{
			if (!_dataSets.TryGetValue(type, out DataSet dataSet))
			{
				_dataSets[type] = dataSet = (DataSet)Activator.CreateInstance(type);
				if (File.Exists(type.FullName + ".xml"))
					dataSet.ReadXml(type.FullName + ".xml");
			}
			return dataSet;
		}
	}
}
