/*
 * Gives names to the byte values 0 through 10; the byte underlying type keeps each value to one
 * byte.
 */
namespace IppLib
{
    public enum Dlimtag : byte
    {
        reserved = 0,
        opAttr = 1,
        jobAttr = 2,
        endAttr = 3,
        printerAttr = 4,
        unsupportedAttr = 5,
        subscriptionAttr = 6,
        eventNotificationAttr = 7,
        someOtherAttr = 8,
        documentAttr = 9,
        lastAttrDelim = 10
    }
}
