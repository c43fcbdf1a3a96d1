/// <summary>
/// Declares actions an implementation must supply: vibrate, copy, get text, login, logout.
/// </summary>
public interface BaseTool
{
    void Vibrate();

    void Copy(string content);

    string GetText();

    void Login();

    void LoginOut();
}
