using CutilDotNet.Translation;

namespace Cutil2dll
{
    public partial class TrtMsg
    {
        /// <summary>
        /// The static event keeps this instance alive, and each further call adds a duplicate
        /// subscription.
        /// </summary>
        public void Init()
        {
            CutilDotNet.Translation.TrtMsg.TranslateMsg += TranslateMsg;
        }

        /// <summary>
        /// Asks the native message manager for the message of the file; it answers the default
        /// text when it has none.
        /// </summary>
        public string TranslateMsg(string fileName, short msgId, string dfltMsg)
        {
            return Module1.UtTrtGetMsg(fileName, msgId, dfltMsg);
        }
    }
}
