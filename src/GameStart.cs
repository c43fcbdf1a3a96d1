using UnityEngine;

/// <summary>
/// The scene's boot component: registers the editor loader, then starts the Lua VM.
/// </summary>
public class GameStart : MonoBehaviour
{
    void Awake()
    {
        LoadEditorResource.InitResourcesLoadPath();
        _ = BaseMonoInstance<LuaManager>.Instance;
    }
}
