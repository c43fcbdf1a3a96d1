/*
 * Declares a parameterless delegate type that xLua can build from a Lua function.
 */
using XLua;

namespace ValviRia.Game
{
    public class GamePause
    {
        [CSharpCallLua]
        public delegate void PauseDelegate();
    }
}
