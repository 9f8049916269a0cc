using System;
using Utils = CalroVex.PublicInterfaces.Utils;

namespace CalroVex.PublicInterfaces.Mercury.MercuryCommonNotificationService
{
    /// <summary>
    /// One notice as NewLogMessage hands it to its listeners.
    /// </summary>
    public interface INotice
    {
        DateTime TimeStamp { get; set; }
        Utils.Enums.NotificationLevel Level { get; set; }
        ushort NotificationCode { get; set; }
        String Message { get; set; }
        Exception E { get; set; }
        bool ShowDialog { get; set; }
    }
}
