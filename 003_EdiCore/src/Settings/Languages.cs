using System.Collections.Generic;

namespace EdiCore.Settings
{
    /// <summary>
    /// The languages of the user interface. The same instances are handed out every time, so a
    /// list filled from Avaliable finds the language of the settings.
    /// </summary>
    public class Languages
    {
        private static Language _english = new Language("English", "en-US");
        private static Language _hungarian = new Language("Magyar", "hu-HU");
        private static List<Language> _avaliable = new List<Language>(new Language[] { _english, _hungarian });

        public static List<Language> Avaliable
        {
            get { return _avaliable; }
        }

        public static Language GetEnglish()
        {
            return _english;
        }

        /// <summary>
        /// An unknown or empty value gives English.
        /// </summary>
        public static Language GetLanguageByValue(string value)
        {
            foreach (Language language in _avaliable)
            {
                if (language.Value == value)
                    return language;
            }
            return _english;
        }
    }
}
