namespace SYRIVO.Sdk.Core {
    public static class Logger {
        public static void LogMessage(string message, LogLevel level) {
        }
    }
}
