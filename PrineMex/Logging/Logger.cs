/*
 * Writes log lines to standard output, each with the local time as yyyy-MM-dd HH:mm:ss, a prefix
 * and the message. Info uses the prefix INFO. The section overloads build the prefix from the
 * level and section names and put the asset name or exception message into the text.
 */
using System;
using PrineMex.Domain.Scanning;

namespace PrineMex.Logging
{
    public enum LogSection
    {
        LEC_SERV_SECTION_SCAN_PROGRESS,
        LEC_SERV_SECTION_SCANNING_OS_INDIVIDUAL_FIREWALL
    }

    public enum LogLevel
    {
        LEC_SERV_LEVEL_DEBUG,
        LEC_SERV_LEVEL_ERROR
    }

    /// <summary>
    /// The service's log: one line a message on the standard output.
    /// </summary>
    public static class Logger
    {
        public static void Info(string message) => Write("INFO", message);

        /// <summary>
        /// Only the exception's message is written, not its stack trace.
        /// </summary>
        public static void Info(Exception ex, string message) => Write("INFO", message + ": " + ex.Message);

        public static void LogSection(LogSection section, LogLevel level, string message) => Write(Name(level, section), message);

        public static void LogSection(LogSection section, LogLevel level, ScanningAsset asset, string message) => Write(Name(level, section), asset.AssetName + ": " + message);

        public static void LogSection(LogSection section, LogLevel level, Exception ex, string message) => Write(Name(level, section), message + ": " + ex.Message);

        /// <summary>
        /// Strips the enum prefixes: LEC_SERV_LEVEL_ERROR with LEC_SERV_SECTION_SCAN_PROGRESS gives
        /// ERROR SCAN_PROGRESS.
        /// </summary>
        private static string Name(LogLevel level, LogSection section) =>
            level.ToString().Replace("LEC_SERV_LEVEL_", "") + " " + section.ToString().Replace("LEC_SERV_SECTION_", "");

        private static void Write(string prefix, string message) =>
            Console.Out.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {prefix} {message}");
    }
}
