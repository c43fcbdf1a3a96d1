using System.Text;

/// <summary>
/// Puts text in display order for a renderer that draws code points in order and shapes nothing:
/// a pre-base vowel sign of the Indic languages moves in front of the consonant cluster it follows.
/// </summary>
public static class LanguageConvertTools
{
    public static string ConvertText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            return text;
        }
        StringBuilder result = new StringBuilder(text.Length + 4);
        foreach (char c in text)
        {
            if (result.Length == 0 || !IsPreBaseVowelSign(c))
            {
                result.Append(c);
                continue;
            }
            // Bengali o and au are written as their e-part in front and their second part where the sign stood.
            bool twoPart = c == '\u09CB' || c == '\u09CC';
            result.Insert(ClusterStart(result), twoPart ? '\u09C7' : c);
            if (twoPart)
            {
                result.Append(c == '\u09CB' ? '\u09BE' : '\u09D7');
            }
        }
        return result.ToString();
    }

    /// <summary>
    /// Where the cluster that ends the text starts: a consonant with its nukta, and consonants joined by a virama.
    /// </summary>
    private static int ClusterStart(StringBuilder text)
    {
        int start = text.Length - 1;
        if (start > 0 && IsNukta(text[start]))
        {
            start--;
        }
        while (start >= 2 && IsVirama(text[start - 1]))
        {
            start -= 2;
            if (start > 0 && IsNukta(text[start]))
            {
                start--;
            }
        }
        return start;
    }

    private static bool IsNukta(char c)
    {
        return c == '\u093C' || c == '\u09BC' || c == '\u0ABC';
    }

    private static bool IsVirama(char c)
    {
        return c == '\u094D' || c == '\u09CD' || c == '\u0ACD';
    }

    /// <summary>
    /// Devanagari (Hindi, Marathi) i, Bengali i, e, ai, o and au, and Gujarati i.
    /// </summary>
    private static bool IsPreBaseVowelSign(char c)
    {
        return c == '\u093F' || c == '\u09BF' || c == '\u09C7' || c == '\u09C8' || c == '\u09CB' || c == '\u09CC' || c == '\u0ABF';
    }
}
