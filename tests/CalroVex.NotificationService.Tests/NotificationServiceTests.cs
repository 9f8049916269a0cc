/*
 * Tests the module through the same loading path as a host. Each test registers it into a new
 * container, resolves the service and keeps the most recent notice via Record. The tests then
 * compare that notice's fields with the call that produced it.
 */
using System;
using CalroVex.MercuryCommonNotificationService;
using Prism.Ioc;
using Prism.Modularity;
using Xunit;
using Level = CalroVex.PublicInterfaces.Utils.Enums.NotificationLevel;
using Mercury = CalroVex.PublicInterfaces.Mercury.MercuryCommonNotificationService;

public class NotificationServiceTests
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so every test gets its own module, service
    /// and handler.
    /// </summary>
    private readonly IModule module = (IModule)Activator.CreateInstance(
        Type.GetType("CalroVex.NotificationService.NotificationService, CalroVex.NotificationService"));
    private readonly INotificationService service;
    private Mercury.INotice last;

    public NotificationServiceTests()
    {
        Container container = new Container();
        module.RegisterTypes(container);
        service = (INotificationService)container.Resolve(typeof(INotificationService));
        // Attaching Record here means Subscribed starts true in every test.
        service.NewLogMessage += Record;
    }

    private void Record(object sender, Mercury.INotice notice)
    {
        last = notice;
    }

    private void AssertLast(Level level, ushort code, String message)
    {
        // Comparing tuples checks level, code and message in one assertion and shows all three on
        // failure.
        Assert.Equal((level, code, message), (last.Level, last.NotificationCode, last.Message));
    }

    [Fact]
    public void LoadingTheModuleRegistersItAsTheService()
    {
        // Same, not Equal: the module object itself must be what the container returns.
        Assert.Same(module, service);
    }

    [Fact]
    public void LogDebugMessage()
    {
        Exception e = new Exception();
        service.LogDebugMessage("debug", true, e);
        AssertLast(Level.Debug, 10000, "debug");
        Assert.True(last.ShowDialog);
        Assert.Same(e, last.E);
        // The window is five seconds back from a DateTime.Now read after the call, so the
        // timestamp must come from the call's own time.
        Assert.InRange(last.TimeStamp, DateTime.Now.AddSeconds(-5), DateTime.Now);
    }

    [Fact]
    public void LogDebugButtonPressMessage()
    {
        service.LogDebugButtonPressMessage("OK");
        AssertLast(Level.Debug, 10000, "Button Press: OK");
    }

    [Fact]
    public void LevelMethodsUseTheirLevelAndTheCallersCode()
    {
        service.LogInfoMessage(1, "i");
        AssertLast(Level.Info, 1, "i");
        service.LogWarningMessage(2, "w");
        AssertLast(Level.Warning, 2, "w");
        service.LogErrorMessage(3, "e");
        AssertLast(Level.Error, 3, "e");
    }

    [Fact]
    public void LogMessagePassesAnyLevelOn()
    {
        service.LogMessage(Level.Warning, 4, "w");
        AssertLast(Level.Warning, 4, "w");
        // 42 matches none of the four enum members; the cast is accepted and the value must reach
        // the notice unchanged.
        service.LogMessage((Level)42, 5, "u");
        AssertLast((Level)42, 5, "u");
    }

    [Fact]
    public void SubscribedFollowsTheHandlers()
    {
        service.NewLogMessage -= Record;
        Assert.False(service.Subscribed);
        // With no handler attached, logging must still complete without throwing.
        service.LogErrorMessage(1, "nobody listens");
        service.NewLogMessage += Record;
        Assert.True(service.Subscribed);
        service.NewLogMessage -= Record;
        Assert.False(service.Subscribed);
    }
}
