/*
 * Keeps the app's settings in one static AppSettings object backed by a private SharedPreferences
 * file. LoadAppSettings replaces that object with fresh values from storage, and SaveAppSettings
 * writes the current object back. Screens call Load in OnCreate and then read or change
 * ApplicationSettings directly, so any unsaved change is lost on the next Load.
 */
using Android.App;
using Android.Content;
using System.Collections.Generic;

namespace WS_RFIDMobile.Settings
{
    public static class SettingsManager
    {
        public static AppSettings ApplicationSettings;

        public static void LoadAppSettings(Activity activity)
        {
            ISharedPreferences p = activity.GetSharedPreferences("DALMERO-RFIDMobile", FileCreationMode.Private);

            ApplicationSettings = new AppSettings();
            ApplicationSettings.ProcessList = new List<string>();
            // Server address and port fall back to whatever defaults AppSettings sets. The other
            // strings default to empty and the flags to false.
            ApplicationSettings.ServerIp = p.GetString("ServerIp", ApplicationSettings.ServerIp);
            ApplicationSettings.ServerPort = p.GetInt("ServerPort", ApplicationSettings.ServerPort);
            ApplicationSettings.Username = p.GetString("Username", "");
            ApplicationSettings.Password = p.GetString("Password", "");
            ApplicationSettings.StandardOrderNumber = p.GetString("StandardOrderNumber", "");
            ApplicationSettings.EPC2GRAI = p.GetBoolean("EPC2GRAI", false);
            ApplicationSettings.WriteArticleNumberToEPCAsASCII = p.GetBoolean("WriteArticleNumberToEPCAsASCII", false);
            ApplicationSettings.WriteArticleNumberToEPCAsInteger = p.GetBoolean("WriteArticleNumberToEPCAsInteger", false);
            // Preferences store a string set, not a list, so the process list may come back in a
            // different order than it was saved in, and duplicate names are not kept.
            ApplicationSettings.ProcessList = new List<string>(p.GetStringSet("ProcessList", new List<string>()));
        }

        public static void SaveAppSettings(Activity activity)
        {
            if (ApplicationSettings != null)
            {
                ISharedPreferences p = activity.GetSharedPreferences("DALMERO-RFIDMobile", FileCreationMode.Private);
                ISharedPreferencesEditor e = p.Edit();
                e.PutString("ServerIp", ApplicationSettings.ServerIp);
                e.PutInt("ServerPort", ApplicationSettings.ServerPort);
                e.PutString("Username", ApplicationSettings.Username);
                e.PutString("Password", ApplicationSettings.Password);
                e.PutString("StandardOrderNumber", ApplicationSettings.StandardOrderNumber);
                e.PutBoolean("EPC2GRAI", ApplicationSettings.EPC2GRAI);
                e.PutBoolean("WriteArticleNumberToEPCAsASCII", ApplicationSettings.WriteArticleNumberToEPCAsASCII);
                e.PutBoolean("WriteArticleNumberToEPCAsInteger", ApplicationSettings.WriteArticleNumberToEPCAsInteger);
                // Apply writes asynchronously. A null list leaves any stored process list
                // unchanged.
                if (ApplicationSettings.ProcessList != null)
                    e.PutStringSet("ProcessList", ApplicationSettings.ProcessList);
                e.Apply();
            }
        }
    }
}
