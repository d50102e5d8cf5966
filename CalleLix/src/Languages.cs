/*
 * Interface languages numbered from one, each with a Description attribute holding the language's
 * own name for display.
 */
using System.ComponentModel;

namespace CalleLix
{
    /// <summary>
    /// No member has the value zero, so a default Languages value matches none of them.
    /// </summary>
    public enum Languages
    {
        [Description("English")]
        English = 1,
        [Description("Deutsch")]
        German = 2,
        [Description("Español")]
        Spanish = 3,
        [Description("Français")]
        French = 4,
        [Description("Italiano")]
        Italian = 5,
        [Description("日本語")]
        Japanese = 6,
        [Description("中文(简体)")]
        ChineseSimp = 7,
        [Description("한국어")]
        Korean = 8,
        [Description("繁體中文")]
        ChineseTrad = 9
    }
}
