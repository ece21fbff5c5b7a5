// Stand-in for the Galralin framework: Arabic text normalization.
using System.Text;

namespace Ixtetor.Galralin;

public static class ArabicStringExtensions
{
    /// <summary>
    /// Folds the alef forms to bare alef, alef maksura to yeh and teh marbuta to heh, and drops the
    /// harakat and the tatweel; every other character is kept as it is.
    /// </summary>
    public static string NormalizeArabic(this string value)
    {
        var builder = new StringBuilder(value.Length);
        foreach (var character in value)
        {
            switch (character)
            {
                case '\u0623': // alef with hamza above
                case '\u0625': // alef with hamza below
                case '\u0622': // alef with madda
                case '\u0671': // alef wasla
                    builder.Append('\u0627');
                    break;
                case '\u0649': // alef maksura
                    builder.Append('\u064A');
                    break;
                case '\u0629': // teh marbuta
                    builder.Append('\u0647');
                    break;
                case '\u0640': // tatweel
                    break;
                default:
                    if (character < '\u064B' || character > '\u0652')
                    {
                        builder.Append(character);
                    }
                    break;
            }
        }

        return builder.ToString();
    }
}
