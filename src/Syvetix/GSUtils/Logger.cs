/*
 * A process-wide log file: StartLogging opens it and WriteToLog adds timestamped lines under one
 * lock. A failure to open or write never reaches the caller.
 */
using System;
using System.IO;

namespace Syvetix.GSUtils
{
    /// <summary>
    /// The program's log file. Nothing is written until StartLogging opens a file;
    /// sw stays null when the file could not be opened.
    /// </summary>
    public static class Logger
    {
        public static StreamWriter sw;
        private static readonly object sync = new object();

        public static void StartLogging(string path, bool append)
        {
            lock (sync)
            {
                try
                {
                    // Closes any earlier file first, so calling StartLogging again switches to the
                    // new file.
                    if (sw != null)
                        sw.Close();
                    sw = new StreamWriter(path, append);
                    // Each line is flushed as it is written, so the log is current even if the
                    // program stops abruptly.
                    sw.AutoFlush = true;
                }
                catch (Exception)
                {
                    // With sw null, every later WriteToLog returns at once until a StartLogging
                    // call succeeds.
                    sw = null;
                }
            }
        }

        public static void WriteToLog(string message)
        {
            lock (sync)
            {
                if (sw == null)
                    return;
                try
                {
                    sw.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message);
                }
                catch (Exception)
                {
                }
            }
        }

        public static void WriteToLog(string message, Exception err)
        {
            WriteToLog(message + Environment.NewLine + err);
        }

        public static void WriteToLog(Exception err, string message)
        {
            WriteToLog(message, err);
        }
    }
}
