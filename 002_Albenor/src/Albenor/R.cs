/*
 * Looks up localized text by key through Localization.Get, either as-is, filled in with
 * string.Format arguments, or converted to an Int32.
 */
using UnityEngine;

namespace Albenor {
    public static class R {
        public static string Str(string key) {
            return Localization.Get(key);
        }

        public static string Str(string key, params object[] args) {
            return string.Format(Localization.Get(key), args);
        }

        public static int Int(string key) {
            return System.Convert.ToInt32(Localization.Get(key));
        }
    }
}
