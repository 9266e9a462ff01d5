/*
 * Appends timestamped entries to log.txt beside the executing assembly, opening and closing the
 * file for every entry, and can echo a log read back through a reader to the console.
 */
using System;
using System.IO;
using System.Reflection;


namespace daldania.Helpers
{
    public static class Logger
    {
        static string fullPath;

        static Logger()
        {
            fullPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "log.txt");
        }

        /// <summary>
        /// File.AppendText creates log.txt when it is absent; each call adds one entry.
        /// </summary>
        public static void Write(string message)
        {
            using (StreamWriter w = File.AppendText(fullPath))
            {
                Log(message, w);

                w.Close();
            }
        }

        /// <summary>
        /// Writes a blank line, a header with the local long time and date in the current culture's
        /// format, the message and a dashed separator.
        /// </summary>
        public static void Log(string logMessage, TextWriter w)
        {
            w.Write("\r\nLog Entry : ");
            w.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(),
                DateTime.Now.ToLongDateString());
            w.WriteLine("  :");
            w.WriteLine("  :{0}", logMessage);
            w.WriteLine("-------------------------------");

            w.Flush();
        }

        /// <summary>
        /// Reads to the end and then closes the reader passed in, so the caller cannot reuse it.
        /// </summary>
        public static void DumpLog(StreamReader r)
        {
            string line;
            while ((line = r.ReadLine()) != null)
            {
                Console.WriteLine(line);
            }
            r.Close();
        }
    }
}
