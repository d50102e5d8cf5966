namespace CalleLix
{
    /// <summary>
    /// Brand and state are fields because LEDM passes them by ref. States start as "" since a
    /// failed read leaves them untouched and FormMain lower-cases them.
    /// </summary>
    class Cartridge
    {
        public int InkLevelCyan;
        public int InkLevelMagenta;
        public int InkLevelYellow;
        public int InkLevelBlack;

        public string BrandCyan;
        public string BrandMagenta;
        public string BrandYellow;
        public string BrandBlack;

        public string StateCyan = "";
        public string StateMagenta = "";
        public string StateYellow = "";
        public string StateBlack = "";
    }
}
