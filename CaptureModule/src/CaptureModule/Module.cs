/*
 * Declares an internal class that has no members and so does nothing.
 */
namespace CaptureModule
{
    internal class Module
    {
    }
}
