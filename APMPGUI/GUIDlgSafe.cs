namespace APMPGUI
{
    /// <summary>
    /// The window that LSMessageFilter brings back when the owner's show message arrives.
    /// </summary>
    public interface GUIDlgSafe
    {
        bool DoShowNormal();
    }
}
