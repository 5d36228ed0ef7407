/*
 * Static entry points that take an event category and name, or a manager name, edition and opt-out
 * flag; every body is empty, so calls change nothing.
 */
using System.Runtime;
using System.Runtime.CompilerServices;

namespace BCF_Manager {
    public class SharedAnalytics {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TrackEvent(string category, string eventName) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetupAnalytics(string managerName, string edition, bool optOut = false) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void TeardownAnalytics() {
        }
    }
}
