using System;
using System.IO;
using Xunit;

public class LoggerTests
{
    // The host's .config names the appenders; the test runs LPLogger in an application domain whose .config names a file appender.
    [Fact]
    public void LPLoggerMessagesReachTheConfiguredAppender()
    {
        string dir = Path.Combine(Path.GetTempPath(), "logger-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string log = Path.Combine(dir, "app.log"), config = Path.Combine(dir, "app.config");
        File.WriteAllText(config, "<configuration><configSections><section name=\"log4net\" type=\"log4net.Config.Log4NetConfigurationSectionHandler, log4net\"/></configSections>"
            + "<log4net><appender name=\"file\" type=\"log4net.Appender.FileAppender\"><file value=\"" + log + "\"/>"
            + "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline\"/></layout></appender>"
            + "<root><level value=\"ALL\"/><appender-ref ref=\"file\"/></root></log4net></configuration>");
        var domain = AppDomain.CreateDomain("logger", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(LoggerTests).Assembly.Location), ConfigurationFile = config });
        try { domain.DoCallBack(WarnAndShutDown); }
        finally { AppDomain.Unload(domain); }
        Assert.Contains("WARN disk almost full", File.ReadAllText(log));
        Directory.Delete(dir, true);
    }

    static void WarnAndShutDown()
    {
        new Logger.LPLogger().Warn("disk almost full");
        log4net.LogManager.Shutdown();
    }
}
