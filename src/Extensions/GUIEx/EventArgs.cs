namespace Extensions.GUIEx
{
    /// <summary>
    /// What a control hands its handlers; a click carries nothing more.
    /// </summary>
    public class EventArgs
    {
    }
}
