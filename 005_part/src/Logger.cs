/*
 * Wraps log4net behind a small facade: each LPLogger builds its own Logger, which loads log4net
 * settings from the application's configuration file and looks up a logger, and every LPLogger
 * method forwards its message, and any exception, to that logger at the matching level.
 */
using System;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Layout;

namespace Logger {
    public class Logger {
        private ILog log;
        public ILog Log { get {return log;} }
        /// <summary>
        /// Any exception from configuration or logger lookup is swallowed, so construction never
        /// throws, and log stays null when one occurs.
        /// </summary>
        public Logger () {
            try {
                XmlConfigurator.Configure();
                // GetType() yields the runtime type, so messages from an LPLogger are logged under
                // the name Logger.Logger.
                log = LogManager.GetLogger(GetType());
            } catch {
            }
        }
    }

    public class LPLogger {

        private Logger _log = null;
        /// <summary>
        /// Each new instance reruns the log4net configuration through its own Logger.
        /// </summary>
        public LPLogger () {
            _log = new Logger();
        }

        public void Error(string message) {
            if (_log == null) return;
            _log.Log.Error(message);
        }
        public void Error(string message, Exception ex) {
            if (_log == null) return;
            _log.Log.Error(message, ex);
        }

        public void Debug(string message) {
            if (_log == null) return;
            _log.Log.Debug(message);
        }
        public void Debug(string message, Exception ex) {
            if (_log == null) return;
            _log.Log.Debug(message, ex);
        }

        public void Fatal (string message) {
            if (_log == null) return;
            _log.Log.Fatal(message);
        }
        public void Fatal(string message, Exception ex) {
            if (_log == null) return;
            _log.Log.Fatal(message, ex);
        }

        public void Info (string message) {
            if (_log == null) return;
            _log.Log.Info(message);
        }
        public void Info (string message, Exception ex) {
            if (_log == null) return;
            _log.Log.Info(message, ex);
        }

        public void Warn(string message) {
            if (_log == null) return;
            _log.Log.Warn(message);
        }
        public void Warn (string message, Exception ex) {
            if (_log == null) return;
            _log.Log.Warn(message, ex);
        }
    }
}
