/// <summary>
/// The courts a match is played on; sent to the server as its int value.
/// </summary>
public enum Court
{
    Streets,
    Docks,
    Beach,
    Warehouse
}
