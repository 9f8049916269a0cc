/*
 * Declares the logging calls a host resolves from the container: one method per level, a general
 * LogMessage that takes the level as an argument, and the NewLogMessage event that hands each call
 * to listeners as an INotice. Subscribed reports whether any handler is attached.
 */
using System;
using Mercury = CalroVex.PublicInterfaces.Mercury.MercuryCommonNotificationService;
using Utils = CalroVex.PublicInterfaces.Utils;

namespace CalroVex.MercuryCommonNotificationService
{
    /// <summary>
    /// The notification service as callers resolve it from the container.
    /// </summary>
    public interface INotificationService
    {
        /// <summary>
        /// The debug methods take no code. The tests expect code 10000, and for button presses the
        /// message prefixed with "Button Press: ".
        /// </summary>
        void LogDebugMessage(String message, Boolean showDialog = false, Exception exception = null);
        void LogDebugButtonPressMessage(String message, Boolean showDialog = false, Exception exception = null);
        void LogInfoMessage(ushort code, String message, Boolean showDialog = false, Exception exception = null);
        void LogWarningMessage(ushort code, String message, Boolean showDialog = false, Exception exception = null);
        void LogErrorMessage(ushort code, String message, Boolean showDialog = false, Exception exception = null);
        /// <summary>
        /// The tests expect the level to pass through unchecked, even values outside the enum.
        /// </summary>
        void LogMessage(Utils.Enums.NotificationLevel level, ushort code, String message, Boolean showDialog = false, Exception exception = null);

        bool Subscribed { get; }

        event EventHandler<Mercury.INotice> NewLogMessage;
    }
}
