/*
 * Wraps a private SharedPreferences file that holds app-wide flags and the stored device id. Every
 * key shares one prefix, and each setter writes its value with an immediate Commit.
 */
using Android.Content;

namespace Eldeto.Utils {
    /// <summary>
    /// AppPreferences preferences
    /// </summary>
    public class AppPreferences {
        private Context mContext;
        private ISharedPreferences preferences;
        
        /// <summary>
        /// The file name and every key start with PKG, so changing PKG moves all stored values to
        /// new keys.
        /// </summary>
        private class Keys {
            public static string PKG = "DraneNia.Android";
            public static string PrefFile = PKG + ".prefs";

            public static string STORES_LAST_SYNC = PKG + ".stores_last_sync";
            public static string PRODUCTS_LAST_SYNC = PKG + ".products_last_sync";
            public static string CATEGORIES_LAST_SUNC = PKG + ".categories_last_sync";

            public static string IS_FIRST_START = PKG + ".is_first_start";

            public static string DEVICE_ID = PKG + ".device_identificator";

            public static readonly string IS_EULA_EXCEPTED = PKG + ".is_eula_excepted";
            public static readonly string IS_LESSONS_LEARNED = PKG + ".is_lessons_learned";

            public static readonly string HINTS_VISIBLE = PKG + ".is_hints_visible";
            public static readonly string HINTS_LAST_VIEWED = PKG + ".last_viewed_hint";
        }

        public AppPreferences(Context mContext) {
            this.mContext = mContext;
            // Private mode keeps the file readable only by this app.
            preferences = mContext.GetSharedPreferences(Keys.PrefFile, FileCreationMode.Private);
        }
        
        public bool IsEULAAccepted() {
            // Returns false until SetEULAAccepted has run; no method here resets it.
            return preferences.GetBoolean(Keys.IS_EULA_EXCEPTED, false);
        }
        
        public bool IsLessonsLearned() {
            return preferences.GetBoolean(Keys.IS_LESSONS_LEARNED, false); 
        }
        
        public void SetEULAAccepted() {
            // Commit writes synchronously, so the flag is stored before this returns.
            preferences.Edit().PutBoolean(Keys.IS_EULA_EXCEPTED, true).Commit();
        }
        
        public void SetLessonsLearned() {
            preferences.Edit().PutBoolean(Keys.IS_LESSONS_LEARNED, true).Commit();
        }
        
        public string GetDeviceID() {
            // Returns an empty string until SetDeviceID has stored an id.
            var deviceId = preferences.GetString(Keys.DEVICE_ID, string.Empty);
            return deviceId; 
        }
        
        public void SetDeviceID(string id) {
            preferences.Edit().PutString(Keys.DEVICE_ID, id).Commit();
        }
    }
}
