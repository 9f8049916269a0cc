namespace CalroVex.PublicInterfaces.Utils.Enums
{
    /// <summary>
    /// Severity of a notice.
    /// </summary>
    public enum NotificationLevel
    {
        Debug,
        Info,
        Warning,
        Error
    }
}
