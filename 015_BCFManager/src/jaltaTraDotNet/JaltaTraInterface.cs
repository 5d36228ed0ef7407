using System.Collections.Generic;
using CutilDotNet.Types;
using CutilDotNet.Util;

namespace jaltaTraDotNet
{
#pragma warning disable SA1649 // File name should match first type name
    /// <summary>Singleton. Entry point to this C# assembly and its functionality.</summary>
    public sealed class JaltaTraInterface
#pragma warning restore SA1649 // File name should match first type name
    {
        /// <summary>
        /// Create instance of dialog.
        /// </summary>
        static JaltaTraInterface()
        {
            // The static constructor builds the single instance once per AppDomain, before
            // Instance is first read, so every caller shares one component cache and one
            // registered view.
            Instance = new JaltaTraInterface();
        }

        /// <summary>
        /// Delegated callback function for CAD to making requests.
        /// </summary>
        public event DotNetCallbackEventHandler handler;

        /// <summary>
        /// Prevents a default instance of the <see cref="JaltaTraInterface"/> class from being created.
        /// </summary>
        private JaltaTraInterface()
        {
            // Starts empty so GetComponentIfcType can be called before any cache has been built
            // and simply returns "".
            componentCache_ = new Dictionary<string, string>();
        }

        /// <summary>Gets singleton that initializes, holds, and returns itself. This is how anyone outside this lib reaches
        /// the jaltaTraDotNet lib functions.</summary>
        public static JaltaTraInterface Instance { get; }

        /// <summary>
        /// Register the view so we can signal it.
        /// </summary>
        /// <param name="view"> The jaltaTraView.</param>
        public void SetView(JaltaTraView view)
        {
            // The view is passed as the sender of every callback; until this is called that sender
            // is null.
            view_ = view;
        }

        /// <summary>
        /// Creates a snapshot.
        /// </summary>
        /// <param name="snapshotPath">
        /// Should by default come from JaltaTraDatabase.GetWorkingDirectory()
        /// </param>
        /// <returns>If the process was handled by the callback.</returns>
        public bool CreateSnapshot(string snapshotPath)
        {
            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("CreateSnapshot", snapshotPath, 256));
            // Raising the event with no subscriber throws a NullReferenceException, so the CAD
            // side must attach a handler before any request method is called.
            handler(view_, args);

            // Handled is read from the same args object after the handler returns, so a handler
            // signals success by setting it on that object.
            return args.Handled;
        }

        /// <summary>
        /// Sets the camera position against the CAD view.
        /// </summary>
        /// <param name="position">The camera position.</param>
        /// <param name="direction">The direction the cam is pointing.</param>
        /// <param name="upVec">The camera orientation vector.</param>
        /// <param name="fovOrScale">Either zoom value or fov angle.</param>
        /// <param name="ortho">Whether or not the camera is an orthographic type camera (`true`) or a pinhole camera (`false`)
        /// .</param>
        /// <returns>If the process was handled by the callback.</returns>
        public bool SetCamera(
            Point3DF position,
            Point3DF direction,
            Point3DF upVec,
            double fovOrScale,
            bool ortho)
        {
            var args = new DotNetCallbackArgs();
            // The first parameter's name selects the request; its string value is unused here and
            // left empty, while the other parameters carry the payload under fixed names the
            // handler must match.
            args.AddParam(new DotNetCallbackArgsParamString("SetCamera", "", 256));
            args.AddParam(new DotNetCallbackArgsParamRPT3("CameraPosition", position));
            args.AddParam(new DotNetCallbackArgsParamRPT3("CameraDirection", direction));
            args.AddParam(new DotNetCallbackArgsParamRPT3("CameraUpVec", upVec));
            args.AddParam(new DotNetCallbackArgsParamReal("CameraFovOrScale", fovOrScale));
            args.AddParam(new DotNetCallbackArgsParamBool("CameraOrtho", ortho));
            handler(view_, args);

            return args.Handled;
        }

        /// <summary>
        /// Update the callback about the camera.
        /// </summary>
        /// <param name="position">The camera position.</param>
        /// <param name="direction">The direction the cam is pointing.</param>
        /// <param name="upVec">The camera orientation vector.</param>
        /// <param name="fovOrScale">
        /// Either zoom value or fov angle (degrees).
        /// </param>
        /// <param name="ortho">
        /// Whether or not the camera is an orthographic type camera (`true`) or a pinhole camera (`false`).
        /// </param>
        /// <returns>Whether or not a handler responded.</returns>
        public bool GetCamera(
            out Point3DF position,
            out Point3DF direction,
            out Point3DF upVec,
            out double fovOrScale,
            out bool ortho)
        {
            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("GetCamera", "", 256));

            handler(view_, args);

            // The handler passes the camera back by adding these named parameters to args; a
            // missing name comes back as null.
            var positionParam = args.GetRPT3ParamByName("CameraPosition");
            var directionParam = args.GetRPT3ParamByName("CameraDirection");
            var upVecParam = args.GetRPT3ParamByName("CameraUpVec");
            var fovOrScaleParam = args.GetRealParamByName("CameraFovOrScale");
            var orthoParam = args.GetBoolParamByName("CameraOrtho");

            // If any one of the five values is missing, all outputs fall back together to defaults
            // (fovOrScale 1.0, perspective), so a partly filled reply is never mixed with
            // defaults.
            if (positionParam == null || directionParam == null || upVecParam == null || fovOrScaleParam == null || orthoParam == null)
            {
                position = default;
                direction = default;
                upVec = default;
                fovOrScale = 1.0;
                ortho = false;
            }
            else
            {
                position = positionParam.Value;
                direction = directionParam.Value;
                upVec = upVecParam.Value;
                fovOrScale = fovOrScaleParam.Value;
                ortho = orthoParam.Value;
            }

            // The result reflects only Handled, so a handled call can still return defaults;
            // callers should not treat true as proof that the outputs came from the CAD side.
            return args.Handled;
        }

        /// <summary>
        /// Shows everything in the CAD model.
        /// </summary>
        /// <returns>If the process was handled by the callback.</returns>
        public bool ShowAll()
        {
            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("ShowAll", "", 256));
            handler(view_, args);

            return args.Handled;
        }

        /// <summary>
        /// Tells the CAD app what components to consider "visible" and what components to "select"
        /// </summary>
        /// <param name="visible">List of IfcGuids to make visible.</param>
        /// <param name="selected">List of IfcGuids to select.</param>
        /// <returns>If the process was handled by the callback.</returns>
        public bool SetComponents(List<string> visible, List<string> selected)
        {
            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("SetComponents", "", 256));
            args.AddParam(new DotNetCallbackArgsParamStringList("visible", visible));
            args.AddParam(new DotNetCallbackArgsParamStringList("selected", selected));
            handler(view_, args);

            return args.Handled;
        }

        /// <summary>
        /// Get "visible" and "selected" components according to the CAD interface.
        /// </summary>
        /// <param name="visible">List of IfcGuids to make visible.</param>
        /// <param name="selected">List of IfcGuids to select.</param>
        /// <param name="linkVisible">Enables callback to pass back "visible" components.</param>
        /// <param name="linkSelected">Enables callback to pass back "selected" components.</param>
        /// <returns>If the process was handled by the callback.</returns>
        public bool GetComponents(out List<string> visible, out List<string> selected, bool linkVisible, bool linkSelected)
        {
            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("GetComponents", "", 256));
            args.AddParam(new DotNetCallbackArgsParamBool("linkVisible", linkVisible));
            args.AddParam(new DotNetCallbackArgsParamBool("linkSelected", linkSelected));
            handler(view_, args);

            var visibleParam = args.GetStringListParamByName("visible");
            var selectedParam = args.GetStringListParamByName("selected");

            // Both lists must be returned for either to be used; otherwise both outputs are empty,
            // non-null lists so callers can read Count safely.
            if (visibleParam != null && selectedParam != null)
            {
                visible = visibleParam.Value;
                selected = selectedParam.Value;
            }
            else
            {
                visible = new List<string>();
                selected = new List<string>();
            }

            // A handled call that yields no visible and no selected components counts as a
            // failure.
            return args.Handled && (visible.Count > 0 || selected.Count > 0);
        }

        /// <summary>
        /// Select and focus on a component according to CAD App.
        /// </summary>
        /// <param name="ifcGuid">The unique IFC GlobalID for the component we are looking at.</param>
        /// <returns>If the process was handled by the callback.</returns>
        public bool SelectComponent(string ifcGuid)
        {
            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("SelectComponent", ifcGuid, 256));
            handler(view_, args);

            return args.Handled;
        }

        /// <summary>
        /// Ask for the ifctypes for a list of guids.
        /// </summary>
        /// <param name="ifcGuids">List of IfcGuids to cache.</param>
        /// <returns>If the process was handled by the callback.</returns>
        public bool CreateComponentCache(List<string> ifcGuids)
        {
            // The old cache is cleared before the request, so if the handler returns no map,
            // lookups find nothing instead of stale types.
            componentCache_.Clear();

            var args = new DotNetCallbackArgs();
            args.AddParam(new DotNetCallbackArgsParamString("CreateComponentCache", "", 256));
            args.AddParam(new DotNetCallbackArgsParamStringList("Components", ifcGuids));
            handler(view_, args);

            // Ask for componentCache
            var componentCacheParam = args.GetStringMapParamByName("ComponentCache");
            if (componentCacheParam != null)
            {
                // The returned map replaces the cache, so types for guids not included in this
                // request are dropped.
                componentCache_ = componentCacheParam.Value;
            }

            // True only when the handler set Handled and at least one guid was mapped; an empty
            // guid list therefore always yields false.
            return args.Handled && componentCache_.Count > 0;
        }

        /// <summary>
        /// Returns the IfcType for a component using the cache.
        /// </summary>
        /// <param name="ifcGuid">The unique IFC GlobalID for the component we are looking at.</param>
        /// <returns>The cached ifcType for the ifcGuid, otherwise "".</returns>
        public string GetComponentIfcType(string ifcGuid)
        {
            // Lookup uses the dictionary's key comparison, so a guid that differs only in letter
            // case from the cached key is not found and yields "".
            if (componentCache_.TryGetValue(ifcGuid, out string ifcType))
            {
                return ifcType;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The View that is registered with the UI.
        /// </summary>
        private JaltaTraView view_;

        /// <summary>
        /// Simple lookup dict for ifcType using ifcGuid
        /// </summary>
        private Dictionary<string, string> componentCache_;
    }
}
