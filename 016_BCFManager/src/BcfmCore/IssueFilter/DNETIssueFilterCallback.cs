/*
 * Adapts IssueFilterCallback to two delegates given at construction: Run passes panel-refresh
 * arguments to the view callback, and TrackAnalyticsEvent passes analytics arguments to the
 * tracking callback.
 */
namespace BCFMCore.IssueFilter
{
    public class DNETIssueFilterCallback : IssueFilterCallback
    {
        public DNETIssueFilterCallback(ViewUpdatedCallback callback, TrackAnalyticsCallback trackAnalytics)
        {
            _callback = callback;
            _cbTrackAnalytics = trackAnalytics;
        }

        private readonly ViewUpdatedCallback _callback;
        private readonly TrackAnalyticsCallback _cbTrackAnalytics;

        /// <inheritdoc/>
        public override void Run(RefreshIssueFilterPanelEventArgs eventArgs)
        {
            _callback(eventArgs);
        }

        /// <inheritdoc/>
        public override void TrackAnalyticsEvent(TrackIssueFilterAnalyticsEventArgs eventArgs)
        {
            // The analytics delegate is optional, so a null one drops the event here, whereas Run
            // with a null view callback throws.
            _cbTrackAnalytics?.Invoke(eventArgs);
        }
    }
}
