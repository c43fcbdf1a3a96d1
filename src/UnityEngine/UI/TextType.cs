namespace UnityEngine.UI
{
    /// <summary>
    /// The axis Gradient spreads its colours along.
    /// </summary>
    public enum TextType
    {
        Horizontal,
        Vertical,
    }
}
