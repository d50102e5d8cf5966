/*
 * A process-wide singleton picks a UI language and applies it. SetCurrentCultureLanguage reads the
 * calling thread's UI culture, maps its language code to a Languages value and passes that to
 * SetLanguage. SetLanguage sets the matching prebuilt culture on the thread and as the default,
 * saves the choice to user settings and logs it through the tracer it took at construction. Both
 * paths share one store, so whichever call runs last decides the saved language.
 */
using System.Globalization;
using System.Threading;
using Tracing;

namespace CalleLix
{
    /// <summary>
    /// Process-wide singleton that is created once during type initialisation.
    /// </summary>
    class LanguagesST
    {
        /// <summary>
        /// The static initialiser runs the constructor, so TracerST.Instance is read during this
        /// type's initialisation and held for the life of the process.
        /// </summary>
        static readonly LanguagesST MyInstance = new LanguagesST();
        readonly TracerST _trace;

        /// <summary>
        /// Each culture is built once and reused on every switch.
        /// </summary>
        readonly CultureInfo _englishCulture = new CultureInfo("en-US"),
                     _spanishCulture = new CultureInfo("es-ES"),
                     _germanCulture = new CultureInfo("de-DE"),
                     _frenchCulture = new CultureInfo("fr-FR"),
                     _italianCulture = new CultureInfo("it-IT"),
                     _japaneseCulture = new CultureInfo("ja-JP"),
                     _koreanCulture = new CultureInfo("ko-KR"),
                     _chineseCulture = new CultureInfo("zh-CHS"),
                     _chineseTradCulture = new CultureInfo("zh-tw"),
                     _dutchCulture = new CultureInfo("nl-NL"),
                     _swedishCulture = new CultureInfo("sv-SE"),
                     _finnishCulture = new CultureInfo("fi-FI"),
                     _danishCulture = new CultureInfo("da-DK"),
                     _russianCulture = new CultureInfo("ru-RU"),
                     _norwegianCulture = new CultureInfo("no"),
                     _czechCulture = new CultureInfo("cs-CZ"),
                     _greekCulture = new CultureInfo("el-GR"),
                     _portugueseCulture = new CultureInfo("pt");

        /// <summary>
        /// No access modifier is given, so the constructor is private and MyInstance is the only
        /// instance.
        /// </summary>
        LanguagesST()
        {
            _trace = TracerST.Instance;
        }

        public static LanguagesST Instance
        {
            get
            {
                return MyInstance;
            }
        }
        public void SetCurrentCultureLanguage()
        {
            // The chain matches two-letter language codes in order. Any code not listed falls to
            // English: for example, a UI culture of pt-BR gives "pt", matches no branch and ends
            // in SetLanguage(Languages.English).
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es")
            {
                SetLanguage(Languages.Spanish);
            }
            else if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
            {
                SetLanguage(Languages.German);
            }
            else if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "fr")
            {
                SetLanguage(Languages.French);
            }
            else if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "it")
            {
                SetLanguage(Languages.Italian);
            }
            else if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ja")
            {
                SetLanguage(Languages.Japanese);
            }
            else if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "ko")
            {
                SetLanguage(Languages.Korean);
            }
            else if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "zh")
            {
                // Only the "CHS" Windows name selects Simplified Chinese. Every other Chinese
                // variant falls to Traditional.
                SetLanguage(Thread.CurrentThread.CurrentUICulture.ThreeLetterWindowsLanguageName == "CHS" ? Languages.ChineseSimp : Languages.ChineseTrad);
            }
            else
            {
                // The fallback also covers the invariant culture, whose two-letter name is "iv".
                SetLanguage(Languages.English);
            }
        }
        /// <summary>
        /// Changes the UI culture of the calling thread and the default for other threads, which
        /// StringHandlerST reads. CurrentCulture, which controls number and date formatting, stays
        /// unchanged.
        /// </summary>
        public void SetLanguage(Languages lang)
        {
            // Any Languages value without its own branch, English included, reaches the final else
            // and gets en-US.
            if (lang == Languages.Spanish)
            {
                Thread.CurrentThread.CurrentUICulture = _spanishCulture;
            }
            else if (lang == Languages.German)
            {
                Thread.CurrentThread.CurrentUICulture = _germanCulture;
            }
            else if (lang == Languages.French)
            {
                Thread.CurrentThread.CurrentUICulture = _frenchCulture;
            }
            else if (lang == Languages.Italian)
            {
                Thread.CurrentThread.CurrentUICulture = _italianCulture;
            }
            else if (lang == Languages.Japanese)
            {
                Thread.CurrentThread.CurrentUICulture = _japaneseCulture;
            }
            else if (lang == Languages.Korean)
            {
                Thread.CurrentThread.CurrentUICulture = _koreanCulture;
            }
            else if (lang == Languages.ChineseTrad)
            {
                Thread.CurrentThread.CurrentUICulture = _chineseTradCulture;
            }
            else if (lang == Languages.ChineseSimp)
            {
                Thread.CurrentThread.CurrentUICulture = _chineseCulture;
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = _englishCulture;
            }
            // This copies the culture assigned just above, so it must follow the if chain.
            // Otherwise it would publish the previous culture.
            CultureInfo.DefaultThreadCurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            // The enum value is stored as an integer, so reordering Languages changes what saved
            // settings mean. The setting is also saved during auto-detection, which overwrites any
            // earlier choice.
            Properties.Settings.Default.Language = (int)lang;
            // The setting is assigned before Save, so Save writes the new value. A failure in Save
            // throws before the log line runs.
            Properties.Settings.Default.Save();

            // For Languages.German this logs "Set Language = German" between two lines of
            // asterisks.
            _trace.LogMsg("\r\n**********************\r\nSet Language = "+lang.ToString()+"\r\n****************************");
        }
    }
}
