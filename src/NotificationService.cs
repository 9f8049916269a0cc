/*
 * Turns logging calls into notices and raises them through the NewLogMessage event to any attached
 * handlers. Every Log method stamps the notice with the current local time, sets its level and
 * code, and raises the event only when a handler is attached; with none, the notice is built and
 * discarded. The two debug methods fix the code at 10000, the others take it from the caller, and
 * LogMessage also takes the level. Subscribed exposes the same handler check to callers.
 */
using CalroVex.MercuryCommonNotificationService;
using System;
using Prism = CalroVex.PrismUtility;
using Mercury = CalroVex.PublicInterfaces.Mercury.MercuryCommonNotificationService;
using Utils = CalroVex.PublicInterfaces.Utils;

namespace CalroVex.NotificationService
{
    internal class NotificationService : Prism.SelfService<INotificationService>, INotificationService 
    {
        public void LogDebugMessage(String message, Boolean showDialog = false, Exception exception = null)
        {
            // Debug notices always use the fixed code 10000, so callers cannot supply
            // their own code at this level.
            Notice notice = new Notice
            {
                TimeStamp = DateTime.Now,
                Level = Utils.Enums.NotificationLevel.Debug,
                Message = message,
                NotificationCode = 10000,
                ShowDialog = showDialog,
                E = exception
            };

            // The invoke reads the event field null-safely: a handler may be removed between the
            // check and the invoke.
            if (null != NewLogMessage)
            {
                NewLogMessage?.Invoke(this, notice);
            }
        }
        /// <summary>
        /// Same as LogDebugMessage except for a prefix: message "Save" becomes "Button Press:
        /// Save", and a null message yields just "Button Press: ".
        /// </summary>
        public void LogDebugButtonPressMessage(String message, Boolean showDialog = false, Exception exception = null)
        {
            // DateTime.Now is local time, so timestamps follow the machine's time zone and
            // daylight-saving shifts.
            Notice notice = new Notice
            {
                TimeStamp = DateTime.Now,
                Level = Utils.Enums.NotificationLevel.Debug,
                Message = "Button Press: " + message,
                NotificationCode = 10000,
                ShowDialog = showDialog,
                E = exception
            };

            if (null != NewLogMessage)
            {
                NewLogMessage?.Invoke(this, notice);
            }
        }

        /// <summary>
        /// The caller's code is stored unchecked; any ushort from 0 to 65535 is accepted, including
        /// 10000, which the debug methods also use.
        /// </summary>
        public void LogInfoMessage(ushort code, String message, Boolean showDialog = false, Exception exception = null)
        {
            Notice notice = new Notice
            {
                TimeStamp = DateTime.Now,
                Level = Utils.Enums.NotificationLevel.Info,
                Message = message,
                NotificationCode = code,
                ShowDialog = showDialog,
                E = exception
            };

            if (null != NewLogMessage)
            {
                NewLogMessage?.Invoke(this, notice);
            }
        }

        public void LogWarningMessage(ushort code, String message, Boolean showDialog = false, Exception exception = null)
        {
            Notice notice = new Notice
            {
                TimeStamp = DateTime.Now,
                Level = Utils.Enums.NotificationLevel.Warning,
                Message = message,
                NotificationCode = code,
                ShowDialog = showDialog,
                E = exception
            };

            if (null != NewLogMessage)
            {
                NewLogMessage?.Invoke(this, notice);
            }
        }

        /// <summary>
        /// showDialog and exception are only copied onto the notice; showing a dialog or using the
        /// exception is left to the handlers.
        /// </summary>
        public void LogErrorMessage(ushort code, String message, Boolean showDialog = false, Exception exception = null)
        {
            Notice notice = new Notice
            {
                TimeStamp = DateTime.Now,
                Level = Utils.Enums.NotificationLevel.Error,
                Message = message,
                NotificationCode = code,
                ShowDialog = showDialog,
                E = exception
            };

            if (null != NewLogMessage)
            {
                NewLogMessage?.Invoke(this, notice);
            }
        }

        /// <summary>
        /// General form of the level-specific methods: called with Warning it builds the same
        /// notice as LogWarningMessage with equal arguments, apart from the timestamp.
        /// </summary>
        public void LogMessage(Utils.Enums.NotificationLevel level, ushort code, String message, Boolean showDialog = false, Exception exception = null)
        {
            Notice notice = new Notice
            {
                TimeStamp = DateTime.Now,
                Level = level,
                Message = message,
                NotificationCode = code,
                ShowDialog = showDialog,
                E = exception
            };

            if (null != NewLogMessage)
            {
                NewLogMessage?.Invoke(this, notice);
            }
        }

        public bool Subscribed
        {
            get
            {
                return null != NewLogMessage;
            }
        }

        /// <summary>
        /// Handlers run synchronously on the calling thread in subscription order, so an exception
        /// thrown by one propagates out of the Log method that raised the event.
        /// </summary>
        public event EventHandler<Mercury.INotice> NewLogMessage;
    }
}
