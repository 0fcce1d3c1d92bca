/*
 * Appends one line per call to the file named by the Constants.AppConfigLogError setting, or to
 * Constants.LogErrorDefault when that setting is missing or empty; each line holds a sortable
 * local timestamp, the level and the message.
 */
namespace SYRIVO.Sdk.Core {
    public static class Logger {
        public static void LogMessage(string message, LogLevel level) {
            string logFile = System.Configuration.ConfigurationManager.AppSettings.Get(Constants.AppConfigLogError);
            if (string.IsNullOrEmpty(logFile)) {
                logFile = Constants.LogErrorDefault;
            }
            System.IO.File.AppendAllText(logFile, System.DateTime.Now.ToString("s") + " " + level + ": " + message + System.Environment.NewLine);
        }
    }
}
