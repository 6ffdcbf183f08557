/*
 * Program trace, message logs and web-call logs funnel through two writers. TraceLog turns each
 * message into one timestamped line for the trace listeners, and also appends it to a file once
 * Initialize has named one. LCCLogging forwards to TraceLog, at Info level for messages and Error
 * level for exceptions. LogWriter keeps a separate XML message log in each context folder and
 * rewrites the whole file for every entry.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Program trace: to the trace listeners, and to a file once initialised.
    /// </summary>
    public static class TraceLog
    {
        /// <summary>
        /// Guards logFile and the file appends, so lines from concurrent writers are not
        /// interleaved and Initialize cannot switch files in the middle of a write.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Null until Initialize runs; until then Write reaches only the trace listeners.
        /// </summary>
        private static string logFile;

        public static void Initialize(string file, bool append)
        {
            lock (sync)
            {
                logFile = file;
                // When append is false, an existing file is deleted so the log starts empty, and
                // the next Write creates it again through AppendAllText.
                if (!append && File.Exists(file))
                    File.Delete(file);
            }
        }

        public static void Write(TraceLevel level, string message, string source)
        {
            // The line is local time to the millisecond, then the level name, source and message.
            // The invariant culture keeps this layout the same on every machine.
            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}: {3}", DateTime.Now, level, source, message);
            // The trace listeners get the line outside the lock; only the file append is
            // serialised.
            Trace.WriteLine(line);
            lock (sync)
            {
                if (logFile != null)
                    File.AppendAllText(logFile, line + Environment.NewLine);
            }
        }

        public static void WriteException(Exception e, string source)
        {
            Write(TraceLevel.Error, e.ToString(), source);
        }

        public static void WriteException(Exception e)
        {
            // Uses the exception's own Source property as the source label.
            WriteException(e, e.Source);
        }
    }

    /// <summary>
    /// Logging of the web control calls.
    /// </summary>
    public static class LCCLogging
    {
        public static void LogMessage(string message, string source)
        {
            TraceLog.Write(TraceLevel.Info, message, source);
        }

        public static void LogException(Exception e, string source)
        {
            TraceLog.WriteException(e, source);
        }
    }

    /// <summary>
    /// Writes entries into the message log of a system. The context is the folder of that log.
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// Static, so every LogWriter in the process serialises its load-append-save, whatever its
        /// context.
        /// </summary>
        private static readonly object sync = new object();
        private readonly string context;

        public LogWriter(string context)
        {
            this.context = context;
        }

        /// <summary>
        /// The message log file of a context.
        /// </summary>
        public static string LogFile(string context)
        {
            return Path.Combine(context, "MessageLog.xml");
        }

        /// <summary>
        /// Logs the results of a diagnostic.
        /// </summary>
        public void Diagnostic(string title, string instrumentName, string resultsXml)
        {
            Append("Diagnostic", title, instrumentName, resultsXml);
        }

        /// <summary>
        /// Logs an alarm.
        /// </summary>
        public void Alarm(string alarmType, string instrumentName, string text)
        {
            Append("Alarm", alarmType, instrumentName, text);
        }

        /// <summary>
        /// Each entry loads the whole file, appends one element and saves it again, so the cost of
        /// an entry grows with the size of the log.
        /// </summary>
        private void Append(string kind, string title, string instrumentName, string text)
        {
            lock (sync)
            {
                // Does nothing if the folder exists, and lets the first entry for a new context
                // succeed.
                Directory.CreateDirectory(context);
                string file = LogFile(context);
                XmlDocument doc = new XmlDocument();
                // A missing file starts a new document whose root is MessageLog.
                if (File.Exists(file))
                    doc.Load(file);
                else
                    doc.AppendChild(doc.CreateElement("MessageLog"));
                XmlElement entry = doc.CreateElement(kind);
                // The "s" pattern gives a sortable local time such as yyyy-MM-ddTHH:mm:ss, with no
                // time zone.
                entry.SetAttribute("Time", DateTime.Now.ToString("s", CultureInfo.InvariantCulture));
                entry.SetAttribute("Title", title);
                entry.SetAttribute("Instrument", instrumentName);
                // InnerText escapes the text, so the resultsXml from Diagnostic is stored as
                // character data, not as child elements.
                entry.InnerText = text;
                doc.DocumentElement.AppendChild(entry);
                doc.Save(file);
            }
        }
    }
}
