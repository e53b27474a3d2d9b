/*
 * Enumerates graphics quality levels; Undefined is zero, so it is the enum's default value.
 */
namespace SuperHoops
{
    public enum GraphicSettings
    {
        Undefined,
        Low,
        High
    }
}
