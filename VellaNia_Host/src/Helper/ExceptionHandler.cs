/*
 * Reports errors in two ways: as a modal ExceptionInformation dialog for the user, or as an Error
 * entry in the Windows event log. Both methods swallow any exception raised inside their try
 * blocks, so reporting a failure does not throw back into the caller.
 */
using System;
using System.Diagnostics;
using VellaNia_Host.Windows;
using System.Net.Mail;

namespace VellaNia_Host.Helper
{
    public static class ExceptionHandler
    {
        public static void Handle(Exception ex)
        {
           try
            {
                ExceptionInformation e = new ExceptionInformation(ex);
                e.ShowDialog();
            }
            catch { }
        }

        public static void WriteToEventLog(String message)
        {
            try
            {
                string eventSource = "VellaNia Windows App";

                EventLog eventLog = new EventLog();
                // The source is registered under a log of the same name only if it does not yet
                // exist; if registration fails, the empty catch drops the message.
                if (!EventLog.SourceExists(eventSource))
                {
                    EventLog.CreateEventSource(eventSource, eventSource);
                }
                eventLog.Source = eventSource;
                eventLog.EnableRaisingEvents = true;
                eventLog.WriteEntry(message, EventLogEntryType.Error);
            }
            catch { }
        }
    }
}
