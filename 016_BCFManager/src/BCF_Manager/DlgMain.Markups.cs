using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BCF_Manager.IssueModels;
using Bindings;
using Configuration;

namespace BCF_Manager
{
    /// <summary>
    /// The markup side of the palette that OnIssueChangeDisplay works with: the listed issues with
    /// their default viewpoints, the viewpoints taken into the model and the predefined view.
    /// </summary>
    public partial class DlgMain
    {
        private IssueMarkups _markupsControl;
        private IssuesViewer _issuesViewer;
        private CIssueData _wsPredefinedDefault;

        private IssueMarkups MarkupsControl => _markupsControl ?? (_markupsControl = new IssueMarkups(this));

        private IssuesViewer _IssuesViewer => _issuesViewer ?? (_issuesViewer = new IssuesViewer());

        /// <summary>The markups show the images of their issues as well.</summary>
        private IssueMarkups marksManager => MarkupsControl;

        private void ExecWithDoEvents(Action action)
        {
            action();
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the issue's predefined view: the model takes the issue's default viewpoint. An issue
        /// without a viewpoint has no such view.
        /// </summary>
        private void WSPredefinedIssueView(CIssueData issueData)
        {
            CView view = issueData.ViewpointRelated;
            if (view == null)
                return;

            if (view.mFlowMarkView.mViewpoint == null)
                _IssuesViewer.AssignModelViewToWSViewpoint(issueData, null, issueData.mSetAsDefault);

            ZoomTo(issueData.Issue, uint.MaxValue);
            // ZoomTo leaves the model as it is when the host has none.
            view.mFlowMarkView.mViewpoint.mEqualated = App_Interface.hasModel;
        }

        /// <summary>Makes the issue's view the predefined default view; the one before stops being it.</summary>
        private void DefineAsDefaultWSPredefinedView(CIssueData issueData)
        {
            if (_wsPredefinedDefault != null)
                _wsPredefinedDefault.mSetAsDefault = false;

            issueData.mSetAsDefault = true;
            _wsPredefinedDefault = issueData;
        }

        internal static class IssueColor
        {
            /// <summary>Bit of WebServiceParams.ControlsFlag: the model view follows the issue shown without its predefined view.</summary>
            public const uint CONTROL_WORKSPACE_AUTOUPDATE = 0x1;
        }

        /// <summary>An issue the palette lists, with its default viewpoint and its place among the predefined views.</summary>
        internal class CIssueData
        {
            public uint IssueIndex;
            public NativeObject Issue;
            /// <summary>Selected in the issue table or among the tiles, whichever shows.</summary>
            public bool IsSelected;
            /// <summary>Web services are on and the issue has a viewpoint, so its predefined view can be shown.</summary>
            public bool IsSelectable;
            /// <summary>The issue's default viewpoint; null when it has none.</summary>
            public CView ViewpointRelated;
            /// <summary>The issue's view is the predefined default view.</summary>
            public bool mSetAsDefault;
            /// <summary>The view was taken into the model with the extents shown.</summary>
            public bool mSetAsInDefaultExtents;
        }

        /// <summary>A BCF viewpoint and what the model has of it.</summary>
        internal class CView
        {
            public NativeProxy mViewpointData;
            public readonly FlowMarkView mFlowMarkView = new FlowMarkView();

            public CView(NativeProxy viewpoint)
            {
                mViewpointData = viewpoint;
            }
        }

        internal class FlowMarkView
        {
            /// <summary>The model view built from the viewpoint; null until it is assigned.</summary>
            public ViewPoint mViewpoint;
        }

        internal class ViewpointHandles : List<CView>
        {
            public bool IsEmpty() => Count == 0;
        }

        /// <summary>Holds the viewpoints whose model views were taken into the model.</summary>
        internal class IssuesViewer
        {
            public readonly ViewpointHandles mHandleViewpoints = new ViewpointHandles();

            /// <summary>
            /// Builds the model view of the given view's viewpoint (the issue's own when none is given);
            /// it is not yet the model's view. Nothing happens for an issue without a viewpoint.
            /// </summary>
            public void AssignModelViewToWSViewpoint(CIssueData issueData, CView _currentView, bool showExtents)
            {
                CView view = _currentView ?? issueData.ViewpointRelated;
                if (view == null)
                    return;

                view.mFlowMarkView.mViewpoint = (ViewPoint)ResolveService(view.mViewpointData);
                issueData.mSetAsInDefaultExtents = showExtents;
                if (!mHandleViewpoints.Contains(view))
                    mHandleViewpoints.Add(view);
            }

            /// <summary>Drops the model views taken so far; each is built again when next assigned.</summary>
            public void ClearViewpoint()
            {
                foreach (CView view in mHandleViewpoints)
                    view.mFlowMarkView.mViewpoint = null;
                mHandleViewpoints.Clear();
            }
        }

        /// <summary>The issues of the palette as the markups see them, and their images and links in the model.</summary>
        internal class IssueMarkups
        {
            private readonly DlgMain mDlgMain;
            public readonly IssueList Issues;

            public IssueMarkups(DlgMain dlgMain)
            {
                mDlgMain = dlgMain;
                Issues = new IssueList(dlgMain);
            }

            /// <summary>Links the components of the issue's viewpoint to the model's elements.</summary>
            public void UpdateIssueInModel(CIssueData issueData)
            {
                ViewPoint modelView = issueData.ViewpointRelated?.mFlowMarkView.mViewpoint;
                if (modelView != null && App_Interface.hasModel)
                    App_Interface.CreateComponentCache(modelView);
            }

            /// <summary>
            /// The quick info shows the issue's snapshot, which a double click zooms to; with the
            /// extents shown the issue's row or tile is brought into view as well.
            /// </summary>
            public void ShowHyperlinkImages(CIssueData issueData, bool inExtents)
            {
                if (issueData == null)
                    return;

                SetQuickIssueInfoIssue(mDlgMain.ucQuickIssueInfo, issueData.Issue);
                mDlgMain.HighlightIssue(issueData.IssueIndex, inExtents);
            }
        }

        /// <summary>
        /// Answers for the issues that have a row in the palette. An issue keeps its data (by its
        /// guid) while the rows are refilled or sorted.
        /// </summary>
        internal class IssueList
        {
            private readonly DlgMain mDlgMain;
            private readonly Dictionary<string, CIssueData> mIssues = new Dictionary<string, CIssueData>();

            public IssueList(DlgMain dlgMain)
            {
                mDlgMain = dlgMain;
            }

            /// <summary>Null when the palette has no row for the issue.</summary>
            public object GetIssueAtIndex(uint issueIndex)
            {
                if (!mDlgMain._dictIssueIndexToItemIndex.ContainsKey(issueIndex))
                    return null;

                NativeObject issue = mDlgMain.GetIssueByIndex(issueIndex);
                if (issue == null)
                    return null;

                string guid = (string)ReadRecordTitle(issue);
                CIssueData issueData;
                if (!mIssues.TryGetValue(guid, out issueData))
                {
                    issueData = new CIssueData();
                    mIssues[guid] = issueData;
                }

                issueData.IssueIndex = issueIndex;
                issueData.Issue = issue;
                issueData.IsSelected = (AppSettings._isTileView ? mDlgMain.GetSelectedTileIssueIndices() : mDlgMain.GetSelectedIssueIndices()).Contains(issueIndex);

                NativeProxy viewpoint = mDlgMain.FindViewpointForIssue(issue);
                issueData.IsSelectable = AppSettings.mWS_Params.IsEnabled && viewpoint != null;
                if (viewpoint == null)
                    issueData.ViewpointRelated = null;
                else if (issueData.ViewpointRelated == null)
                    issueData.ViewpointRelated = new CView(viewpoint);
                else
                    issueData.ViewpointRelated.mViewpointData = viewpoint;

                return issueData;
            }
        }
    }
}
