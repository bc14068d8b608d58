/*
 * Sets the static language read by Ingredient.Name for the lifetime of an instance and restores
 * the previous one on Dispose, so nested using blocks unwind in reverse order.
 */
using System;

namespace MeridianConfigurator
{
    public class LanguageContext : IDisposable
    {
        string PreviousLanguageName;
        private static string _CurrentLanguageName;
        public static string CurrentLanguageName
        {
            get { return LanguageContext._CurrentLanguageName; }
        }
        public LanguageContext(string language)
        {
            PreviousLanguageName = _CurrentLanguageName;
            _CurrentLanguageName = language;
        }
        public void Dispose()
        {
            _CurrentLanguageName = PreviousLanguageName;
        }



    }

}
