/*
 * Declares a parameterless callback that XLua can bind to a Lua function.
 */
using XLua;
using UnityEngine;

[CSharpCallLua]
public delegate void CompleteDelegate();
