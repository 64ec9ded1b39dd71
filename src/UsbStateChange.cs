/*
 * Two kinds of USB device change: Added or Removed.
 */
namespace DataLink
{
    public enum UsbStateChange
    {
        Added,
        Removed
    }
}
