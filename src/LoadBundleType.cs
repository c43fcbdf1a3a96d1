/// <summary>
/// The kinds of asset CommonTool.LoadResource is asked for.
/// </summary>
public enum LoadBundleType
{
    Font,
    Sprite,
    Prefab,
    TextAsset,
}
