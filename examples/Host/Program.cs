/*
 * Loads the notification module by its assembly-qualified type name through reflection, lets it
 * register into a fresh container, resolves INotificationService and calls each logging method
 * once. Each notice reaching the handler is printed. Subscribed is printed before and after the
 * handler is attached.
 */
using System;
using CalroVex.MercuryCommonNotificationService;
using Prism.Ioc;
using Prism.Modularity;
using Utils = CalroVex.PublicInterfaces.Utils;

// Does a Prism host's part: loads the module by its type name, lets it register, resolves the service.
Container container = new Container();
// If the assembly or type isn't found, Type.GetType returns null and CreateInstance throws.
IModule module = (IModule)Activator.CreateInstance(
    Type.GetType("CalroVex.NotificationService.NotificationService, CalroVex.NotificationService"));
// Registration must come before Resolve, since Container.Resolve indexes its dictionary and throws
// KeyNotFoundException for an unregistered type.
module.RegisterTypes(container);
INotificationService service = (INotificationService)container.Resolve(typeof(INotificationService));

Console.WriteLine("Subscribed: " + service.Subscribed);
service.NewLogMessage += (sender, notice) => Console.WriteLine(
    $"{notice.TimeStamp:HH:mm:ss.fff} {notice.Level} {notice.NotificationCode} {notice.Message} ShowDialog={notice.ShowDialog}"
    + (null != notice.E ? " (" + notice.E.Message + ")" : ""));
Console.WriteLine("Subscribed: " + service.Subscribed);

service.LogDebugMessage("starting");
service.LogDebugButtonPressMessage("OK");
service.LogInfoMessage(100, "ready");
service.LogWarningMessage(200, "disk almost full");
service.LogErrorMessage(300, "save failed", true, new InvalidOperationException("file is locked"));
service.LogMessage(Utils.Enums.NotificationLevel.Warning, 400, "level chosen at run time");
