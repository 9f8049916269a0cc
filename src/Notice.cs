/*
 * Carries one notification as a plain mutable record: when it was raised, its level and numeric
 * code, the message text, an optional exception and a dialog flag.
 */
using System;
using Utils = CalroVex.PublicInterfaces.Utils;
using Mercury = CalroVex.PublicInterfaces.Mercury.MercuryCommonNotificationService;

namespace CalroVex.NotificationService
{
    public class Notice : Mercury.INotice
    {
        public DateTime TimeStamp { get; set; }
        public Utils.Enums.NotificationLevel Level { get; set; }
        public ushort NotificationCode { get; set; }
        public String Message { get; set; }
        public Exception E { get; set; }
        public bool ShowDialog { get; set; }
    }
}
