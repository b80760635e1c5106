/*
 * Exposes two static integer-keyed string dictionaries, for subjects and test types, through
 * getters that return the stored dictionary objects themselves.
 */
using System.Collections.Generic;

namespace App.Sentinels
{
    internal class ExamCatalog
    {
        private static bool loaded;
        private static Dictionary<int, string> subjects;
        private static Dictionary<int, string> testTypes;
        
        public static Dictionary<int, string> Subjects => subjects;
        
        public static Dictionary<int, string> TestTypes => testTypes;
    }
}
