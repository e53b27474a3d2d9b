/*
 * Declares a parameterless void delegate for simple window actions.
 */
namespace Extensions.Windows
{
    public delegate void WindowSimpleActionHandler();
}
