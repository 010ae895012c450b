/*
 * Levels in order Debug, Information, Warning, Error, traced by their names.
 */
namespace CalroVex.PublicInterfaces.Utils.Enums
{
    public enum NotificationLevel
    {
        Debug,
        Information,
        Warning,
        Error
    }
}
