/*
 * Appends timestamped entries to VelsaBex.log in the current working directory and swallows any
 * failure, so logging never throws to callers. The exception overload builds one text from the
 * exception's type, time, message, source, stack trace and inner exceptions, then writes it
 * through the string overload.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace VelsaBex
{
    public static class LogHelper
    {
        #region Métodos

        public static void Logar(string mensagem)
        {
            try
            {
                var logFile = Path.Combine(Path.GetFullPath("."), "VelsaBex.log");
                // A blank separator line is added only when the file already exists, so a new log
                // does not start empty.
                if (File.Exists(logFile)) File.AppendAllText(logFile, Environment.NewLine);

                File.AppendAllText(logFile, DateTime.Now + Environment.NewLine);
                File.AppendAllText(logFile, mensagem + Environment.NewLine);
            }
            catch { }
        }

        public static void Logar(Exception ex)
        {
            try
            {
                var sb = new StringBuilder();
                sb.AppendLine(string.Format("{0} on {1}", ex.GetType(), DateTime.Now.ToString()));
                sb.AppendLine("Message: " + ex.Message);
                sb.AppendLine("Source: " + ex.Source);
                sb.AppendLine("StackTrace: " + ex.StackTrace);
                // Follows the whole InnerException chain, writing each inner exception's full
                // ToString text.
                for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
                {
                    sb.AppendLine("InnerException: "+ inner);
                }
                Logar(sb.ToString());
            }
            catch { }
        }

        #endregion
    }
}
