/*
 * Passes library log text to the handlers subscribed to the static LogMessage event. When no
 * handler is subscribed, or the message is null or empty, Log does nothing.
 */
namespace DbInterfaceDotNet
{
    public abstract class Logging
    {
        public delegate void LogMessageEventHandler(string message);
        public static event LogMessageEventHandler LogMessage;
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// log
        /// </summary>
        /// <param name="message"></param>
        //-----------------------------------------------------------------------------------------
        internal static void Log(string message)
        {
            // The null check stops the event from being invoked when it has no subscribers.
            if ((LogMessage != null) && (!string.IsNullOrEmpty(message)))
            {
                LogMessage(message);
            }
        }
    }
}
