/*
 * Keeps one process-wide copy of the GUI user settings data set from the data cache, reads values
 * by key and writes changes back as a cache row update. The static constructor builds the single
 * instance, which loads the data set and subscribes to mediator events. A cache refresh of that
 * data set reloads it. Reads, writes and reloads lock on the instance.
 */
using System;
using System.Reflection;
using Torrimex.Navsuite.Common;
using Torrimex.Navsuite.SingletonManagement;
using Torrimex.Navsuite.DataCaching;
using Torrimex.Navsuite.Data.LocalData;
using Torrimex.Navsuite.EventMediator;
using Torrimex.Navsuite.EventMediatorInterface;
using Torrimex.Navsuite.EventMediatorPublishableEvents;
using System.Collections;
using System.Collections.Specialized;
using ServerCommon.Models;
using System.Data;

namespace Torrimex.Navsuite.Common
{
	public class GUIUserSettingsController
    {
        #region CONSTANTS
        public const string TOP_MENU = "TopMenu";

        #endregion

        /// <summary>
        /// The registry state is set to instantiating before the instance is created and to
        /// instantiated after.
        /// </summary>
        static GUIUserSettingsController()
		{
			//This is required for singleton management because of static calling of class.
			SingletonRegistry.SetInstantiationState(MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.Instatiating);
			_Instance = new GUIUserSettingsController();
			SingletonRegistry.SetInstantiationState(MethodBase.GetCurrentMethod().DeclaringType, InstantiationState.Instantiated);
		}//End of static constructor

        public static GUIUserSettingsController Instance 
		{
			[System.Diagnostics.DebuggerStepThrough] get { return _Instance; }
		}//End of static function Instance
		
		
		private static GUIUserSettingsController _Instance;
        private GUIUserSettings _settingsData;
		
		#region constructors
		private GUIUserSettingsController()
		{		
			Initialize();
			EventMediatorFacade.Subscribe(this);
		}
		
		#endregion

        [EventHandler(typeof(CachedDataSetRefreshedEventArgs))]
        private void Instance_CachedDataSetRefreshed(string dataSetName)
        {
            // Only a refresh of the data set named by the GUIUserSettings full type name causes a
            // reload.
            if (dataSetName == typeof(GUIUserSettings).FullName)
                this.Initialize();
        }

        public string GetSetting(string key)
        {
            lock (this)
            {
                // A null key is treated as empty, and single quotes are doubled so that O'Neil
                // becomes 'O''Neil' in the filter.
                DataRow[] rows = _settingsData.Tables["GUIUserSetting"].Select("Key = '" + (key ?? string.Empty).Replace("'", "''") + "'");

                // A missing key yields an empty string, not null; if several rows match, the first
                // is used.
                if (rows.Length > 0)
                    return rows[0]["Value"].ToString();
                else
                    return string.Empty;
            }
        }

        public bool? SettingIsOn(string key)
        {
            string setting = GetSetting(key);
            bool? RetVal = null;
            // Only "0" and "1" map to a bool; other text, including the empty result for a missing
            // key, gives null.
            switch (setting)
            {
                case "0":
                    RetVal = false;
                    break;
                case "1":
                    RetVal = true;
                    break;
            }
            return RetVal;
        }

        public void SaveSetting(string key, string value)
        {
            if (key != null && key.Length > 0)
            {
                lock (this)
                {
                    IDictionary fieldValues = new ListDictionary();
                    fieldValues.Add("Value", value);

                    // The key is passed as the row's key values, and only the Value field is
                    // changed.
                    DataCache.Instance.AccessDataCache(new UpdateRowAccessor(typeof(GUIUserSettings).FullName, "GUIUserSetting", new object[] { key },fieldValues));
                }
            }
        }

        public void Initialize()
        {
            lock (this)
            {
                _settingsData = DataCache.Instance.GetDataSet(typeof(GUIUserSettings)) as GUIUserSettings;
            }
        }
	}
}
