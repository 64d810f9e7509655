using System;
using System.Diagnostics;
using System.IO;
using log4net;
using log4net.Config;

namespace _5NetUtil
{
    /// <summary>
    /// The service's log: a named log4net logger configured from the XML file that the settings name
    /// </summary>
    public class NTLog
    {
        private readonly ILog logger;

        /// <summary>
        /// Reads the log configuration file. A relative path is taken from the application's folder.
        /// </summary>
        public static void Configure(string p_configurationFile)
        {
            string l_path = Path.IsPathRooted(p_configurationFile) ? p_configurationFile : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p_configurationFile);
            XmlConfigurator.ConfigureAndWatch(new FileInfo(l_path));
        }

        public NTLog(string p_name)
        {
            logger = LogManager.GetLogger(p_name);
        }

        public void Debug(string p_message) { logger.Debug(p_message); }
        public void Info(string p_message) { logger.Info(p_message); }
        public void Error(string p_message) { logger.Error(p_message); }
        public void Fatal(string p_message) { logger.Fatal(p_message); }

        /// <summary>
        /// Writes the name of the calling method
        /// </summary>
        public void TraceMethod()
        {
            var l_method = new StackFrame(1).GetMethod();
            logger.Debug("-> " + (l_method == null ? "?" : l_method.DeclaringType?.Name + "." + l_method.Name));
        }

        public void TraceException(Exception p_exception)
        {
            logger.Error(p_exception.GetType().Name + ": " + p_exception.Message, p_exception);
        }
    }
}
