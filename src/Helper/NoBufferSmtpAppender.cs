/*
 * Extends log4net's SmtpAppender so that each mail's subject reflects the events in it. SendBuffer
 * sets the credentials, then builds the subject from the buffered events, then lets the base
 * appender send.
 */
using log4net.Appender;
using log4net.Core;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Syviza.Notification.DependencyInjection;
using Syviza.Notification.Helper;

namespace Syviza.Notification.Helper
{
    public class NoBufferSmtpAppender : SmtpAppender
    {
       
        private Level _TriggerSendingLevel = Level.Warn;
        public Level TriggerSendingLevel
        {
            get { return _TriggerSendingLevel; }
            set { _TriggerSendingLevel = value; }
        }

     
        protected override void SendBuffer(LoggingEvent[] events)
        {
                base.Password = "<SMTP_PASSWORD>";

				prepareSubject(events);
              base.SendBuffer  (events);

        }

        protected virtual void prepareSubject(ICollection<LoggingEvent> events)
        {
            AppSetting currentSetting = null;
            string workstationId = string.Empty;

            try
            {
                // If the container is null or resolving fails, the empty catch leaves
                // currentSetting null and the subject shows only the level.
                currentSetting = IoC.container.GetInstance<AppSetting>();
                workstationId = WindowsIdentity.GetCurrent().Name;

            }
            catch 
            {

            }

            // Cleared first so that a subject from an earlier send never carries over.
            base.Subject = null;

            // This function allow you to set whatever you want the subject to be based on the log events.
            foreach (LoggingEvent logEvent in events)
			{
				// The first event at or above the trigger decides the subject. For example, with
				// Warn, events Info then Error give "[ERROR- ...] : org, location, user".
				if (logEvent.Level >= this._TriggerSendingLevel)
				{
                    if (currentSetting != null) { 

                        base.Subject = string.Format("[{0}- Syviza Notification] : {1} , {2} ,{3} ", logEvent.Level,currentSetting.OrgCode,currentSetting.LocationCode,workstationId);
                    }
                    else
                    {
                        base.Subject = string.Format("[{0}] ", logEvent.Level);
                    }
					break;
 				}
 			}
 
			// With no qualifying event, three Debug events give "3 logging items...(beleow [WARN]
			// level)".
			if (base.Subject == null)
				base.Subject = string.Format("{0} logging items...(beleow [{1}] level)",events.Count, this._TriggerSendingLevel);
		}

    }
}
