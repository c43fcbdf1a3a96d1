/*
 * Lets XLua read a Lua table row through this interface: an integer ID, a Key string and one text
 * property per language; each property reads the table field of the same name.
 */
using XLua;

[CSharpCallLua]
public interface LanguageConfig
{
    int ID { get; set; }

    string Key { get; set; }

    string English { get; set; }

    string Ben { get; set; }

    string Guj { get; set; }

    string Hin { get; set; }

    string Mar { get; set; }

    string Tel { get; set; }
    string Ara { get; set; }
    string Por { get; set; }
    string Por_Br { get; set; }
    string Spa { get; set; }

    string Tur { get; set; }

    string Ind { get; set; }

    string Mal { get; set; }
    string Fra { get; set; }
    string Ch_Sim { get; set; }
    string Ch_Tra { get; set; }
}
