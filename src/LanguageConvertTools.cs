/// <summary>
/// Puts text in display order for a renderer that draws code points in order and shapes nothing:
/// a pre-base vowel sign of the Indic languages moves in front of the consonant it follows.
/// </summary>
public static class LanguageConvertTools
{
    public static string ConvertText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        char[] chars = text.ToCharArray();
        for (int i = 1; i < chars.Length; i++)
        {
            if (IsPreBaseVowelSign(chars[i]))
            {
                char consonant = chars[i - 1];
                chars[i - 1] = chars[i];
                chars[i] = consonant;
            }
        }
        return new string(chars);
    }

    /// <summary>
    /// Devanagari (Hindi, Marathi) i, Bengali i, e and ai, and Gujarati i.
    /// </summary>
    private static bool IsPreBaseVowelSign(char c)
    {
        return c == '\u093F' || c == '\u09BF' || c == '\u09C7' || c == '\u09C8' || c == '\u0ABF';
    }
}
