namespace UnityEngine.UI
{
    /// <summary>
    /// How Gradient combines its colour with a vertex colour; Override replaces it.
    /// </summary>
    public enum Blend
    {
        Override,
        Add,
        Multiply,
    }
}
