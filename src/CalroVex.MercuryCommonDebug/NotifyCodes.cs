/*
 * Notification codes sized to ushort, like Notify's code parameter; OtherNoCode is zero.
 */
namespace CalroVex.MercuryCommonDebug
{
    public enum NotifyCodes : ushort
    {
        OtherNoCode
    }
}
