// Replacement for the maker's CommonLib: the application log and the handler of unhandled UI exceptions.
using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;

namespace CommonLib
{
    public enum LogLevel { Debug, Information, Warning, Error }

    public interface ISimpleLogger
    {
        void Log(string contents);
        void Log(Exception contents);
        void Log(Exception contents, LogLevel level);
        void Warning(string contents);
        void Error(string contents);
        void Information(string contents);
        void Debug(string contents);
    }

    public static class ApplicationLogger
    {
        private static readonly object sync = new object();
        private static LogLevel minimumLevel;
        private static string logFile;

        public static void Initialize(LogLevel minimum, string file)
        {
            minimumLevel = minimum;
            logFile = file;
        }

        public static void Log(string contents) { Write(LogLevel.Information, contents); }
        public static void Log(Exception contents) { Write(LogLevel.Error, contents.ToString()); }
        public static void Log(Exception contents, LogLevel level) { Write(level, contents.ToString()); }
        public static void Warning(string contents) { Write(LogLevel.Warning, contents); }
        public static void Error(string contents) { Write(LogLevel.Error, contents); }
        public static void Information(string contents) { Write(LogLevel.Information, contents); }
        public static void Debug(string contents) { Write(LogLevel.Debug, contents); }

        private static void Write(LogLevel level, string contents)
        {
            if (logFile == null || level < minimumLevel)
                return;
            lock (sync)
                File.AppendAllText(logFile, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, level, contents, Environment.NewLine));
        }
    }
}

namespace CommonLib.ExceptionViewer
{
    public static class ExceptionHandler
    {
        public static void CatchUnhandledExceptions(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            ApplicationLogger.Log(e.Exception);
            MessageBox.Show(e.Exception.Message, "Ошибка", MessageBoxButton.OK, MessageBoxImage.Error);
            e.Handled = true;
        }
    }
}
