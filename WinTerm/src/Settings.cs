namespace WinTerm
{
    /// <summary>
    /// The terminal's own settings: the port opened at start and the terminal font. The font fields
    /// stay null until a font is chosen.
    /// </summary>
    public class Settings
    {
        public string strComPort;
        public string strFontName;
        public string strFontStyle;
        public double dbFontSize;
    }
}
