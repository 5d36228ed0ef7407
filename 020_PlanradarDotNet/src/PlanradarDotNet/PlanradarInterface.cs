/*
 * Provides one shared instance, created in the static constructor, whose Callback hands argument
 * objects to the subscribed handler so plugin code can query and notify the host.
 */
using CutilDotNet.Util;

namespace PlanradarDotNet
{
    public sealed class PlanradarInterface
    {
        static PlanradarInterface ()
        {
            Instance = new PlanradarInterface();
        }

        private PlanradarInterface()
        {
        }

        public static PlanradarInterface Instance { get; }
        public event DotNetCallbackEventHandler handler;

        public void Callback(DotNetCallbackArgs args)
        {
            handler(this, args);
        }
    }
}
