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
    }
}
