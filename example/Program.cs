using System;
using Torrimex.Navsuite.Common;

// example KEY [VALUE]: saves VALUE under KEY when it is given, then prints the setting and whether it is on.
GUIUserSettingsController settings = GUIUserSettingsController.Instance;
if (args.Length > 1)
	settings.SaveSetting(args[0], args[1]);
Console.WriteLine($"{args[0]} = {settings.GetSetting(args[0])}, on: {settings.SettingIsOn(args[0])}");
