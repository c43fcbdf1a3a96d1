/*
 * Lets XLua map a Lua table onto this interface: an ID, a font path and per-language fonts.
 */
using XLua;

[CSharpCallLua]
public interface CommonConfig
{
    int ID { get; set; }
    
    string FontPath { get; set; }

    string EnglishFont { get; set; }

    string BenFont { get; set; }

    string GujFont { get; set; }

    string HinFont { get; set; }

    string MarFont { get; set; }

    string TelFont { get; set; }
}
