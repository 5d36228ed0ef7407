/*
 * Moves camera and selection state between AutoCAD and a BCF viewpoint, in both directions.
 * Capture fills a viewpoint from the active editor. In a layout it stores a 2D rectangle; in model
 * space it stores a perspective or orthogonal camera in meters, plus clipping planes taken from
 * section objects and component GUIDs read from a running COM server. Restore does the reverse: it
 * switches TILEMODE, rebuilds the view, erases every section in the drawing and appends new live
 * sections. It can also re-select entities through the shared Component_Links cache, which
 * CreateComponentCache must fill before SelectComponent or GetComponentIfcType can find anything.
 */
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.BoundaryRepresentation;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;


namespace BCF_Manager
{
	/// <summary>
	/// Every field and method is static, so all callers share one copy of the flags, callbacks and
	/// component cache for the whole process.
	/// </summary>
	public class App_Interface
	{
	    /// <summary>
	    /// Caps how many clipping planes GetClippingPlanes adds. The count is checked against
	    /// viewpoint.clippingPlanes.Count, so planes already in the list before the call use up
	    /// part of the limit.
	    /// </summary>
	    private const int MAX_NR_CLIPPINGPLANES = 10;
	    private const int WCS = 0;
	    private const int UCS = 1;
	    /// <summary>
	    /// Unit used for every stored camera coordinate. SetView3D multiplies drawing coordinates
	    /// by the INSUNITS-to-meters factor, and ZoomTo3D uses the meters-to-INSUNITS factor. A
	    /// millimeter drawing gives 0.001 on capture and 1000 on restore.
	    /// </summary>
	    private const UnitsValue JALTATRA_CAMERA_UNITS = UnitsValue.Meters;
	    private const double DEFAULT_FIELD_OF_VIEW = 40.0;

	    /// <summary>
	    /// Public switches with fixed defaults. Nothing in this class reads them; they only carry
	    /// values for code that does.
	    /// </summary>
	    public static bool hasModel = true;
        public static bool hasButtonBoundingBox = false;
        public static bool hasButtonToggleColor = false;
        public static bool hasButtonImportIssues = false;
        public static bool hasButtonMinMax = false;
        public static bool hasButtonQuickZoom = true;

        public static bool hasComponentsInViewpointOptionVisible = true;
        public static bool hasComponentsInViewpointOptionSelected = true;
        public static bool hasSaveSelectionAsSelectedComponentsOption = true;

        public static bool setSecurityProtocol = false;

        public static string importIssuesToolTip = "";

        public delegate void ShowZoomMessageDelegate();
        /// <summary>
        /// Each Set...Delegate method below overwrites one of these private callbacks, so the last
        /// assignment wins and passing null clears it.
        /// </summary>
        private static ShowZoomMessageDelegate ShowZoomMessage = null;

        public delegate void AddZoomMessageDelegate(string message);
        private static AddZoomMessageDelegate AddZoomMessage = null;

        public delegate string AddIssuesDelegate(List<Issue> issues);
        private static AddIssuesDelegate AddIssues = null;

        /// <summary>
        /// Ten lookup tables keyed by uint are passed by reference, so the callback can replace
        /// whole dictionaries as well as fill them. The string return is its only other output.
        /// </summary>
        public delegate string GetDictionariesDelegate(
            ref Dictionary<uint, Entry> statuses,
            ref Dictionary<uint, Entry> types,
            ref Dictionary<uint, Entry> priorities,
            ref Dictionary<uint, Entry> labels,
            ref Dictionary<uint, Entry> assignedTos,
            ref Dictionary<uint, Entry> areas,
            ref Dictionary<uint, Entry> milestones,
            ref Dictionary<uint, Entry> visibilities,
            ref Dictionary<uint, Entry> customselects1,
            ref Dictionary<uint, Entry> customselects2
        );
        private static GetDictionariesDelegate GetDictionaries = null;

        /// <summary>
        /// Twelve bool flags, one per issue field, in the same order as GetEnabledFieldsDelegate.
        /// Since every parameter is bool, a callback that assigns them in another order still
        /// compiles but mixes up the fields.
        /// </summary>
        public delegate string GetMandatoryFieldsDelegate(
            ref bool bArea,
            ref bool bAssignedTo,
            ref bool bDeadLine,
            ref bool bDescription,
            ref bool bLabels,
            ref bool bMileStone,
            ref bool bPriority,
            ref bool bType,
            ref bool bCustomSelect1,
            ref bool bCustomSelect2, 
            ref bool bCustomField1,
            ref bool bCustomField2
        );
        private static GetMandatoryFieldsDelegate GetMandatoryFields = null;

        public delegate string GetEnabledFieldsDelegate(
            ref bool bArea,
            ref bool bAssignedTo,
            ref bool bDeadLine,
            ref bool bDescription,
            ref bool bLabels,
            ref bool bMileStone,
            ref bool bPriority,
            ref bool bType,
            ref bool bCustomSelect1,
            ref bool bCustomSelect2,
            ref bool bCustomField1,
            ref bool bCustomField2
        );
        private static GetEnabledFieldsDelegate GetEnabledFields = null;

        /// <summary>
        /// Links IFC GUIDs to drawing ObjectIds and class names. CreateComponentCache clears and
        /// refills it with only the GUIDs listed in the viewpoint it was given, so lookups for any
        /// other GUID find nothing.
        /// </summary>
        public static List<Component_Link> Component_Links = new List<Component_Link>();

        /// <summary>
        /// Named Marshal, so inside App_Interface that name resolves to this nested class. The
        /// framework class of the same name is therefore reached through its full namespace, as in
        /// ThrowExceptionForHR.
        /// </summary>
        internal class Marshal
        {
            /// <summary>
            /// Resolves a ProgID string to its class id and returns an HRESULT.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("ole32", EntryPoint = "CLSIDFromProgIDEx")]
            private static extern int CLSIDFromProgIDEx([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszProgID, out Guid lpclsid);

            /// <summary>
            /// Asks the COM running object table for an already running instance of the class id.
            /// The reserved pointer is passed as IntPtr.Zero.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("oleaut32", EntryPoint = "GetActiveObject")]
            private static extern int GetActiveObject([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStruct)] Guid rclsid, IntPtr pvReserved, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object ppunk);

            /// <summary>
            /// Returns the running COM object registered under progId, or null when either step
            /// fails. With throwOnError set, the failing HRESULT is turned into an exception
            /// instead of a null result. A null progId always throws.
            /// </summary>
            public static object GetActiveObject(string progId, bool throwOnError = false)
            {
                if (progId == null)
                {
                    throw new ArgumentNullException("progId");
                }

                int hr;
                Guid clsid;

                hr = CLSIDFromProgIDEx(progId, out clsid);

                // A negative HRESULT means failure because its severity bit is set; success codes,
                // S_FALSE included, are zero or positive.
                if (hr < 0)
                {
                    if (throwOnError)
                    {
                        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
                    }
                    return null;
                }

                object obj;

                hr = GetActiveObject(clsid, IntPtr.Zero, out obj);

                if (hr < 0)
                {
                    if (throwOnError)
                    {
                        System.Runtime.InteropServices.Marshal.ThrowExceptionForHR(hr);
                    }
                    return null;
                }

                return obj;
            }
        }

        public static void SetShowZoomMessageDelegate(ShowZoomMessageDelegate showZoomMessageDelegate)
        { 
            ShowZoomMessage = showZoomMessageDelegate; 
        }

        public static void SetAddZoomMessageDelegate(AddZoomMessageDelegate addZoomMessageDelegate)
        {
            AddZoomMessage = addZoomMessageDelegate;
        }

        public static void SetAddIssuesDelegate(AddIssuesDelegate addIssuesDelegate) 
        { 
            AddIssues = addIssuesDelegate; 
        }

        public static void SetGetDictionariesDelegate(GetDictionariesDelegate getDictionariesDelegate) 
        {
            GetDictionaries = getDictionariesDelegate; 
        }

        public static void SetGetMandatoryFieldsDelegate(GetMandatoryFieldsDelegate getMandatoryFieldsDelegate) 
        { 
            GetMandatoryFields = getMandatoryFieldsDelegate; 
        }

        public static void SetGetEnabledFieldsDelegate(GetEnabledFieldsDelegate getEnabledFieldsDelegate) 
        { 
            GetEnabledFields = getEnabledFieldsDelegate; 
        }

        public static string GetLanguageFilesPath()
        { 
            // Appends a backslash so callers can concatenate a file name directly: an assembly at
            // folder\plugin.dll gives folder\.
            return System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
        }

        public static string GetApplicationName() 
        { 
            return "MagiCAD"; 
        }

        public static string GetApplicationClientId() 
        { 
            return "<APPLICATION_CLIENT_ID>"; 
        }

        public static string GetToken()
        {
            return "<APPLICATION_TOKEN>";
        }

        public static string GetRegistryValuePrefix() 
        { 
            return "MagiCAD"; 
        }

        public static IntPtr GetApplicationMainWindowHandle() 
        { 
            return Autodesk.AutoCAD.ApplicationServices.Application.MainWindow.Handle; 
        }

        /// <summary>
        /// Saves a PNG of the current document window and reports whether it got that far.
        /// snapshotPath is used as a directory prefix and the file name is appended to it directly,
        /// so it needs a trailing separator: dir\ yields dir\snapshot.png.
        /// </summary>
        public static bool CreateSnapshot(string snapshotPath)
        {
            bool isOk = false;
            // With an empty path or no current document, nothing is attempted and the result stays
            // false.
            if (snapshotPath != string.Empty && Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.CurrentDocument != null)
            {
                try
                {
                    // The window size in device-independent units becomes the image size;
                    // Convert.ToUInt32 rounds fractional sizes to the nearest integer.
                    System.Windows.Size size = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.CurrentDocument.Window.DeviceIndependentSize;

                    using (Bitmap bitmap = Autodesk.AutoCAD.ApplicationServices.DocumentExtension.CapturePreviewImage(
                        Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.CurrentDocument,
                        Convert.ToUInt32(size.Width), Convert.ToUInt32(size.Height)))
                    {
                        // CreateDirectory does nothing when the folder already exists, so repeated
                        // snapshots to the same path succeed.
                        Directory.CreateDirectory(snapshotPath);
                        bitmap.Save(snapshotPath + "snapshot.png", ImageFormat.Png);
                    }
                    // Set only after the save returns; any exception from capture, folder creation
                    // or saving is swallowed and leaves false.
                    isOk = true;
                }
                catch (System.Exception) { }
            }
            return isOk;
        }

        /// <summary>
        /// TILEMODE is 1 while the Model tab is active and 0 while a paper-space layout is current.
        /// </summary>
        static bool IsInModelspace()
        {
            return System.Convert.ToInt16(Autodesk.AutoCAD.ApplicationServices.Application.GetSystemVariable("TILEMODE")) == 1;
        }

        /// <summary>
        /// Always allows the view to be captured and leaves message unchanged. It only reports
        /// whether the capture must be 2D, which is the case whenever a layout rather than model
        /// space is active.
        /// </summary>
        public static bool OkToSetView(ref string message, ref bool is2D, bool resetView = false)
        {
            is2D = !IsInModelspace();
            return true;
        }


        /// <summary>
        /// Replaces any existing 2D camera with the current layout name and the view rectangle in
        /// view coordinates. A view centred at (50,20) that is 100 wide and 40 high gives left-top
        /// (0,40) and right-bottom (100,0). ZoomTo2D turns these four numbers back into centre,
        /// width and height.
        /// </summary>
        public static void SetView2D(ViewPoint viewpoint, Settings settings)
        {
            viewpoint.cameraDrawing = new CameraDrawing();
            viewpoint.cameraDrawing.viewportClient = "AUTOCAD";

            LayoutManager layoutManager = LayoutManager.Current;
            viewpoint.cameraDrawing.viewName = layoutManager.CurrentLayout;

            ViewTableRecord currentView = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument.Editor.GetCurrentView();

            viewpoint.cameraDrawing.viewLeftTop_X = currentView.CenterPoint.X - currentView.Width / 2;
            viewpoint.cameraDrawing.viewLeftTop_Y = currentView.CenterPoint.Y + currentView.Height / 2;
            viewpoint.cameraDrawing.viewRightBottom_X = currentView.CenterPoint.X + currentView.Width / 2;
            viewpoint.cameraDrawing.viewRightBottom_Y = currentView.CenterPoint.Y - currentView.Height / 2;
        }

        /// <summary>
        /// Builds a perspective or orthogonal camera in meters from the active view, then adds
        /// clipping planes and components. Camera errors are shown in a message box, but component
        /// collection still runs and the method always returns true.
        /// </summary>
        public static bool SetView3D(ViewPoint viewpoint, Settings settings)
        {
            // Get the current document and database
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            // View following the Autodesk sample code
            ViewTableRecord currentView = doc.Editor.GetCurrentView();

            try
            {
                // AutoCAD internal units get converted to meters here
                double dUnits = UnitsConverter.GetConversionFactor(doc.Database.Insunits, JALTATRA_CAMERA_UNITS);

                // Perspective vs Orthogonal view
                bool bPerspective = currentView.PerspectiveEnabled;

                // Camera direction vector (points towards the model)
                // The view direction is stored normal to the plane, but we need vector from camera to the target 
                Vector3d dirView = currentView.ViewDirection.GetNormal();
                // NormalizeVector turns a zero-length direction into +Z, so the camera always gets
                // a usable axis.
                dirView = NormalizeVector(dirView);
                dirView = dirView.Negate();

                // Store to our current camera/view
                Vector3D cameraViewDirection = new Vector3D(dirView.X, dirView.Y, dirView.Z);

                // World coordinates of the target, in meters
                Point3d targetPoint = currentView.Target;

                // The target is scaled to meters but the unit direction is not. The perspective
                // camera therefore sits exactly one meter before the target: target (10,0,0) m
                // with direction (1,0,0) gives camera (9,0,0). ZoomTo3D recovers the target by
                // adding the direction back.
                Point3D cameraPoint;
                if (bPerspective)
                {
                    // Perspective - same z
                    cameraPoint = new Point3D(targetPoint.X * dUnits - dirView.X,
                                                targetPoint.Y * dUnits - dirView.Y,
                                                targetPoint.Z * dUnits - dirView.Z);
                }
                else
                {
                    // Orthogonal - move backwards
                    Matrix3d eyeToWorld = Matrix3d.Rotation(-currentView.ViewTwist, currentView.ViewDirection, currentView.Target) *
                        Matrix3d.Displacement(currentView.Target - Point3d.Origin) *
                        Matrix3d.PlaneToWorld(currentView.ViewDirection);
                    // CenterPoint is stored in display coordinates. The eye-to-world matrix maps
                    // it to world space: plane-to-world for the view direction, displacement to
                    // the target, and rotation by minus the twist about the view axis. The camera
                    // is then placed one meter from that centre along dirView, and ZoomTo3D
                    // subtracts the direction to get the centre back.
                    Point3d centerPoint = new Point3d(currentView.CenterPoint.X, currentView.CenterPoint.Y, 0.0).TransformBy(eyeToWorld);
                    cameraPoint = new Point3D(centerPoint.X * dUnits + dirView.X,
                        centerPoint.Y * dUnits + dirView.Y,
                        centerPoint.Z * dUnits + dirView.Z);
                }

                double dTwist = currentView.ViewTwist;

                // There may be a slight rotation about the view direction.
                // We need two vectors normal to the view direction and to each other
                Vector3d dirNormalH = dirView.GetPerpendicularVector(); // horizontal
                // GetPerpendicularVector picks some vector at right angles to the view direction,
                // and the cross product gives the base vertical. ZoomTo3D rebuilds the same base
                // vector from the restored direction and measures its angle to the stored up
                // vector. Both sides must keep this exact construction, or the twist will not
                // round-trip.
                Vector3d dirNormalV1 = dirView.CrossProduct(dirNormalH); // first vertical
                Vector3d dirNormalV = dirNormalV1.GetNormal(); // second vertical

                // Rotate the vertical normal according to view twist
                Vector3d vUpVector = dirNormalV.RotateBy(dTwist, dirView);
                Vector3D cameraUpVector = new Vector3D(vUpVector.X, vUpVector.Y, vUpVector.Z);

                // Common cameraPoint values calculated. Create MagiCAD Perspective or Orthogonal camera.
                if (bPerspective)
                {
                    // The field of view follows from the lens length over a 36 mm film width. A 50
                    // mm lens gives 2·atan(36/100) ≈ 2·19.8° ≈ 39.6°.
                    double lensLength = currentView.LensLength; // in millimeters
                    // AutoCAD 35mm film lens length
                    double fieldOfView = 2 * Math.Atan(36.0 / (2.0 * lensLength)) * 180.0 / Math.PI;

                    CameraPerspective cameraPerspective = new CameraPerspective(cameraPoint, cameraViewDirection, cameraUpVector, fieldOfView);
                    viewpoint.cameraPerspective = cameraPerspective;
                }
                else
                {
                    // The orthogonal scale is the visible view height converted to meters. A view
                    // 5000 high in a millimeter drawing gives 5000 × 0.001 = 5.
                    double viewToWorldScale = currentView.Height * dUnits;
                    CameraOrthogonal cameraOrthogonal = new CameraOrthogonal(cameraPoint, cameraViewDirection, cameraUpVector, viewToWorldScale);
                    viewpoint.cameraOrthogonal = cameraOrthogonal;
                }

                // Clipping planes
                GetClippingPlanes(ref viewpoint, dUnits);
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception ex)
            {
                // The error is shown and not rethrown, so a failure here still leads to component
                // collection and a true return.
                System.Windows.Forms.MessageBox.Show(ex.Message, "BoundaryRepresentation error");
            }
            catch (Autodesk.AutoCAD.Runtime.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Runtime error");
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "System error");
            }

            // MagiCAD components
            try
            {
                // Component collection has its own handler; any failure there leaves the camera
                // already stored in the viewpoint in place.
                GetMagiCadComponents(viewpoint, settings, doc);
            }
            catch (System.Exception) { }

            // There is no failure path, so callers cannot tell from the result whether a camera
            // was set.
            return true;
        }

        /// <summary>
        /// Restores a 2D viewpoint only when its client is "autocad", ignoring case. It switches to
        /// paper space, then to the stored layout, then to the stored rectangle. Each step swallows
        /// its own errors, so an unknown layout name still leads to the rectangle being applied to
        /// whichever layout is current.
        /// </summary>
        public static void ZoomTo2D(ViewPoint viewpoint, Settings settings)
        {
            if (viewpoint.cameraDrawing.viewportClient.ToLowerInvariant() != "autocad")
                return;

            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Editor ed = doc.Editor;

            // Switch to paperspace 
            // AutoCAD won't allow to change viewports if TILEMODE is disabled!
            if (IsInModelspace())
            {
                // The document lock lets the system variable be changed while no command is
                // running; the using block releases it right away.
                using (doc.LockDocument())
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TILEMODE", 0);
                }
            }

            // Switch to the layout
            string s = viewpoint.cameraDrawing.viewName;
            try
            {
                using (doc.LockDocument())
                {
                    LayoutManager.Current.CurrentLayout = s;
                }
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
            {
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
            }
            catch (System.Exception e)
            {
            }

            // Set the view after switching the viewport/layout
            try
            {
                using (doc.LockDocument())
                {
                    Point2d p1 = new Point2d(viewpoint.cameraDrawing.viewLeftTop_X, viewpoint.cameraDrawing.viewLeftTop_Y);
                    Point2d p2 = new Point2d(viewpoint.cameraDrawing.viewRightBottom_X, viewpoint.cameraDrawing.viewRightBottom_Y);
                    ViewTableRecord view = ed.GetCurrentView();
                    // The reverse of SetView2D: centre is the midpoint, height is top minus bottom
                    // and width is right minus left. Left-top (0,40) and right-bottom (100,0) give
                    // centre (50,20), height 40 and width 100.
                    view.CenterPoint = p1 + (p2 - p1) / 2.0;
                    view.Height = (p1.Y - p2.Y);
                    view.Width = (p2.X - p1.X);
                    ed.SetCurrentView(view);
                }
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
            {
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
            }
            catch (System.Exception e)
            {
            }
        }

        /// <summary>
        /// Applies a stored 3D camera to model space. It switches TILEMODE on and rebuilds target,
        /// lens, size, direction and twist on a copy of the current view. With fullZoom it also
        /// re-selects components. It then recreates clipping planes and sets the view; every error
        /// is swallowed.
        /// </summary>
        public static void ZoomTo3D(ViewPoint viewpoint, Settings settings, bool fullZoom, bool controlKeyPressed = false)
        {
            // Get the current document and database
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;

            // Set tilemode to on, in case we are in PaperSpace
            if (!IsInModelspace())
            {
                using (doc.LockDocument())
                {
                    Autodesk.AutoCAD.ApplicationServices.Application.SetSystemVariable("TILEMODE", 1);
                }
            }

            Editor ed = doc.Editor;
            ViewTableRecord currentView = ed.GetCurrentView();

            // Get the database
            Database db = doc.Database;

            // AutoCAD internal units are meters here
            double dUnits = UnitsConverter.GetConversionFactor(JALTATRA_CAMERA_UNITS, doc.Database.Insunits);

            // Need a transaction to override visual style
            Transaction tr = db.TransactionManager.StartTransaction();

            try
            {                
                // Get our current camera/view
                bool bPerspective = viewpoint.cameraPerspective != null;

                Point3d cameraPos;
                Point3d targetPos;
                Vector3d viewDirection;
                Vector3d upVector;

                if (bPerspective)
                {
                    CameraPerspective camera = viewpoint.cameraPerspective;
                    Point3d cp = new Point3d(camera.location.x, camera.location.y, camera.location.z);
                    // Mirrors SetView3D, which put the camera one meter before the target.
                    // Location (9,0,0) with direction (1,0,0) in a millimeter drawing gives target
                    // (10000,0,0).
                    targetPos = new Point3d((camera.location.x + camera.direction.x) * dUnits,
                                            (camera.location.y + camera.direction.y) * dUnits,
                                            (camera.location.z + camera.direction.z) * dUnits);
                    viewDirection = new Vector3d(camera.direction.x, camera.direction.y, camera.direction.z);
                    upVector = new Vector3d(camera.upVector.x, camera.upVector.y, camera.upVector.z);
                }
                else
                {
                    CameraOrthogonal camera = viewpoint.cameraOrthogonal;
                    Point3d cp = new Point3d(camera.location.x, camera.location.y, camera.location.z);
                    // An orthogonal camera was stored one meter along the direction from the view
                    // centre, so subtracting the direction recovers that centre as the target.
                    targetPos = new Point3d((camera.location.x - camera.direction.x) * dUnits,
                                            (camera.location.y - camera.direction.y) * dUnits,
                                            (camera.location.z - camera.direction.z) * dUnits);
                    viewDirection = new Vector3d(camera.direction.x, camera.direction.y, camera.direction.z);
                    upVector = new Vector3d(camera.upVector.x, camera.upVector.y, camera.upVector.z);
                }

                currentView.PerspectiveEnabled = bPerspective;

                // AutoCAD Width is NOT related to the screen

                double dScreenAspect = currentView.Width / currentView.Height; // width/height

                double dW = 0.0;
                double dH = 0.0;
                double dScale = 1.0;
                double dTan = 1.0;

                // This is the diagonal of a rectangle of height 1 and width dScreenAspect. For
                // 16:9 it is √(3.16+1) ≈ 2.04.
                double denominator = Math.Sqrt(dScreenAspect * dScreenAspect + 1.0);

                double dRadFov; // field of view particularly as width/2
                
                if (bPerspective)
                {
                    // Perspective
                    // We'll need to scale the view direction vector
                    dRadFov = (viewpoint.cameraPerspective.fieldOfView / 180.0) * Math.PI;

                    // This inverts the formula in SetView3D. A field of view of 39.6° gives
                    // tan(19.8°) ≈ 0.36, dTan ≈ 0.72 and a lens length of 36/0.72 = 50 mm.
                    dTan = 2.0 * Math.Tan(dRadFov / 2.0);
                    double dLensLength = 36.0 / dTan;
                    currentView.LensLength = dLensLength;

                    // With a 50 mm lens and a 16:9 aspect this gives (84/50)/2.04 ≈ 0.82 before
                    // unit conversion.
                    dH = (84.0 / dLensLength) / denominator;

                }
                else
                {
                    // Orthogonal
                    // MagiCAD view is always toward big Z, so don't scale
                    dH = viewpoint.cameraOrthogonal.viewToWorldScale;
                }

                // Converts the meter height to drawing units and derives the width from it. An
                // orthogonal scale of 5 in a millimeter drawing with aspect 1.5 gives height 5000
                // and width 7500.
                dH *= dUnits;
                dW = dH * dScreenAspect;

                currentView.Width = dW;
                currentView.Height = dH;
                currentView.Target = targetPos;
                if (bPerspective)
                    dScale = currentView.Width / dTan;
                // AutoCAD stores the direction from the target toward the camera, which is the
                // opposite of the stored camera direction.
                currentView.ViewDirection = viewDirection.Negate() * dScale;

                Vector3d vPerp = viewDirection.GetPerpendicularVector();
                Vector3d vVert1 = viewDirection.CrossProduct(vPerp);
                Vector3d vVert = vVert1.GetNormal();
                // GetAngleTo with viewDirection as reference returns an angle between 0 and 2π
                // about that axis. This is the same angle SetView3D applied with RotateBy.
                double dAngle = vVert.GetAngleTo(upVector, viewDirection);

                // With the view direction as reference, GetAngleTo returns the angle measured
                // about it between 0 and 2pi, matching the rotation applied in SetView3D.
                currentView.ViewTwist = dAngle;
                // A display-coordinate centre of (0,0) puts the target in the middle of the view.
                currentView.CenterPoint = new Point2d(0.0, 0.0);

                try
                {
                    // Committed first because the steps that follow lock the document and open
                    // their own transactions.
                    tr.Commit();

                    // Selection is restored only on a full zoom, but clipping planes are replaced
                    // on every call.
                    if (fullZoom)
                    {
                        SetMagiCadComponents(viewpoint, doc, ed);
                    }

                    // This runs before SetCurrentView, so SetClippingPlanes still reads the
                    // previous view's height to size its section lines.
                    SetClippingPlanes(viewpoint, dUnits);
                    ed.SetCurrentView(currentView);
                    ed.Regen();
                }
                catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
                {
                }
                catch (Autodesk.AutoCAD.Runtime.Exception e)
                {
                }
                catch (System.Exception e)
                {
                }

                return;
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
            {
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
            }
            catch (System.Exception e)
            {
            }
            finally
            {
                if (tr != null)
                    tr.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds Component_Links by asking the COM server for the GUID and class of every
        /// model-space entity. It keeps entities whose GUID appears among the viewpoint's
        /// components. When no running server is found, mcad is null and the first lookup throws
        /// into the last catch; the cache is then left empty and the method still returns true.
        /// </summary>
        public static bool CreateComponentCache(ViewPoint viewpoint)
        {
            Component_Links.Clear();
            Database db = HostApplicationServices.WorkingDatabase;
            Transaction tr = db.TransactionManager.StartTransaction();
            try
            {
                MagiComSrv_r22x64_PRIVIVEX.MagiCAD mcad =
                    Marshal.GetActiveObject("MagiComSrv.MagiCAD", false) as MagiComSrv_r22x64_PRIVIVEX.MagiCAD;

                // Only model space is scanned, so entities in paper-space layouts never enter the
                // cache.
                BlockTableRecord blockTable = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);

                foreach (ObjectId acObjId in blockTable)
                {
                    Entity entity = tr.GetObject(acObjId, OpenMode.ForRead) as Entity;

                    string sHandle = entity.Handle.ToString();

                    // The server is queried with the entity handle as a hex string. An empty or
                    // null GUID means the entity is not a component and is skipped.
                    string ifcGuid = mcad.getPartAttString(sHandle, "/part/ifcguid");
                    string className = mcad.getPartAttString(sHandle, "/part/class/name");

                    if (!String.IsNullOrEmpty(ifcGuid))
                    {
                        // Several entities that share one GUID are all added. Later lookups with
                        // Find or FindIndex use only the first of them.
                        if (viewpoint.components.Find(item => item.ifcGuid == ifcGuid) != null)
                        {
                            Component_Link cl = new Component_Link();
                            cl.IFC_GUID = ifcGuid;
                            cl.ObjectId = entity.ObjectId;
                            cl.CAT = className;
                            Component_Links.Add(cl);
                        }
                    }
                }

                return true;
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("AutoCAD error\n\n" + e.ToString());
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("AutoCAD error\n\n" + e.ToString());
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
                System.Diagnostics.Debug.WriteLine(e.HResult);
            }
            finally
            {
                if (tr != null)
                    tr.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Makes the cached entity for ifcGuid the pickfirst selection. A GUID missing from the
        /// cache makes Find return null, and the property access throws into the outer catch, so
        /// nothing is selected. The method returns true either way.
        /// </summary>
        public static bool SelectComponent(string ifcGuid)
        {
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            // The lock is held across the lookup and the selection and is released in finally,
            // even on failure.
            DocumentLock acLckDoc = doc.LockDocument();
            try
            {
                ObjectId objectId = Component_Links.Find(item => item.IFC_GUID == ifcGuid).ObjectId;

                Database db = HostApplicationServices.WorkingDatabase;
                // The transaction is never committed; disposing it only ends it, and nothing is
                // written to the database.
                using (Transaction tr = db.TransactionManager.StartTransaction())
                {
                    var ed = doc.Editor;
                    var ids = new List<ObjectId>();
                    ids.Add(objectId);
                    try
                    {
                        ed.SetImpliedSelection(ids.ToArray());
                    }
                    catch (System.Exception e) { }
                }
            }
            catch (System.Exception e)
            {
            }
            finally
            {
                acLckDoc?.Dispose();
            }
            return true;
        }

        public static string GetComponentIfcType(string ifcGuid)
        {
            // Returns the class name cached for the GUID. There is no catch here, so a GUID
            // missing from the cache makes the access on Find's null result throw to the caller.
            return Component_Links.Find(item => item.IFC_GUID == ifcGuid).CAT;
        }

        public static void SetBoundingBox()
        {
        }

        public static void ImportIssues()
        {
        }

        /// <summary>
        /// A value type, so a copy read from a dictionary must be written back after changing it,
        /// as the selection merge does.
        /// </summary>
        public struct ComponentToSave
        {
            public string IFC_GUID;

            public bool Selected;

            public bool Visible;
        }

        /// <summary>
        /// Collects components for the viewpoint, keyed by GUID so each appears once. Visible
        /// model-space entities are read when linkVisibleObjects is set, and the pickfirst
        /// selection when saveSelected or linkSelectedObjects is set. Everything is appended only
        /// if the total stays within maxNumberOfComponents; otherwise none are added.
        /// </summary>
        private static void GetMagiCadComponents(ViewPoint viewpoint, Settings settings, Document doc)
        {
            Dictionary<string, ComponentToSave> visibleComponents = new Dictionary<string, ComponentToSave>();
            Dictionary<string, ComponentToSave> selectedComponents = new Dictionary<string, ComponentToSave>();

            int nr_components = 0;

            try
            {
                ComponentToSave componentToSave;
                MagiComSrv_r22x64_PRIVIVEX.MagiCAD magiCad = Marshal.GetActiveObject("MagiComSrv.MagiCAD", false) as MagiComSrv_r22x64_PRIVIVEX.MagiCAD;
                if (settings.linkVisibleObjects)
                {
                    Database db = HostApplicationServices.WorkingDatabase;
                    using (Transaction tr = db.TransactionManager.StartTransaction())
                    {
                        BlockTableRecord blockTable = (BlockTableRecord)tr.GetObject(SymbolUtilityServices.GetBlockModelSpaceId(db), OpenMode.ForRead);
                        foreach (ObjectId acObjId in blockTable)
                        {
                            Entity entity = tr.GetObject(acObjId, OpenMode.ForRead) as Entity;

                            // Filter out all non-visible objects
                            if (!entity.Visible)
                                continue;

                            string sHandle = entity.Handle.ToString();
                            string ifcGuid = magiCad.getPartAttString(sHandle, "/part/ifcguid");
                            if (!String.IsNullOrEmpty(ifcGuid))
                            {
                                componentToSave.IFC_GUID = ifcGuid;
                                componentToSave.Visible = true;
                                componentToSave.Selected = false;

                                // Entities sharing a GUID produce one entry; the first one seen
                                // decides it.
                                if (!visibleComponents.ContainsKey(ifcGuid))
                                {
                                    ++nr_components;
                                    visibleComponents.Add(ifcGuid, componentToSave);
                                }
                            }
                        }
                    }
                }

                if (settings.saveSelected || settings.linkSelectedObjects)
                {
                    try
                    {
                        // SelectImplied reads the pickfirst set. Its status is not OK when nothing
                        // was preselected, and the selection pass is then skipped.
                        PromptSelectionResult selectionResult = doc.Editor.SelectImplied();

                        if (selectionResult.Status == PromptStatus.OK)
                        {
                            Transaction tr = doc.TransactionManager.StartTransaction();

                            try
                            {
                                foreach (ObjectId id in selectionResult.Value.GetObjectIds())
                                {
                                    string sHandle = id.Handle.ToString();
                                    string ifcGuid = magiCad.getPartAttString(sHandle, "/part/ifcguid");
                                    if (!String.IsNullOrEmpty(ifcGuid))
                                    {
                                        componentToSave.IFC_GUID = ifcGuid;
                                        // With saveSelected off, linkSelectedObjects on and
                                        // linkNoObjects off, a selected-only component is stored
                                        // as visible but not selected.
                                        componentToSave.Visible = !settings.linkNoObjects;
                                        componentToSave.Selected = settings.saveSelected;

                                        // A GUID already found as visible keeps Visible true and
                                        // only takes the Selected flag. The struct is copied out,
                                        // changed and stored again.
                                        if (visibleComponents.ContainsKey(ifcGuid))
                                        {
                                            ComponentToSave cts2 = visibleComponents[ifcGuid];
                                            cts2.Selected = componentToSave.Selected;
                                            visibleComponents[ifcGuid] = cts2;
                                        }
                                        else if (!selectedComponents.ContainsKey(ifcGuid))
                                        {
                                            ++nr_components;
                                            selectedComponents.Add(ifcGuid, componentToSave);
                                        }
                                    }
                                }
                                tr.Commit();
                            }
                            catch (Autodesk.AutoCAD.Runtime.Exception e)
                            {
                                tr.Abort();
                            }
                            finally
                            {
                                if (tr != null)
                                    tr.Dispose();
                            }
                        }
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception e)
                    {
                    }
                }

                // The limit counts both sets together, and equality is allowed. With a maximum of
                // 1000, 800 visible plus 300 selected-only gives 1100, so nothing is added at all.
                if (visibleComponents.Values.Count + selectedComponents.Values.Count <= settings.maxNumberOfComponents)
                {
                    try
                    {
                        // Visible components are appended before selected-only ones.
                        foreach (ComponentToSave cts in visibleComponents.Values)
                        {
                            Component c = new Component();
                            c.ifcGuid = cts.IFC_GUID;
                            c.selected = cts.Selected;
                            c.visible = cts.Visible;
                            viewpoint.components.Add(c);

                        }
                        foreach (ComponentToSave cts in selectedComponents.Values)
                        {
                            Component c = new Component();
                            c.ifcGuid = cts.IFC_GUID;
                            c.selected = cts.Selected;
                            c.visible = cts.Visible;
                            viewpoint.components.Add(c);
                        }
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception ex)
                    {
                    }
                }
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("AutoCAD error\n\n" + e.ToString());
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("AutoCAD error\n\n" + e.ToString());
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine(e.ToString());
                System.Diagnostics.Debug.WriteLine(e.HResult);
            }
        }

        /// <summary>
        /// Rebuilds the cache for this viewpoint and makes the entities of all components flagged
        /// selected the pickfirst selection. With no components the cache is not rebuilt and keeps
        /// its previous contents.
        /// </summary>
        private static void SetMagiCadComponents(ViewPoint viewpoint, Document doc, Editor ed)
        {
            if (viewpoint.components.Count > 0)
            {
                CreateComponentCache(viewpoint);

                List<ObjectId> objectIds = new List<ObjectId>();
                foreach (Component component in viewpoint.components)
                {
                    if (component.selected)
                    {
                        // A selected GUID with no matching entity in the drawing is skipped.
                        int index = Component_Links.FindIndex(item => item.IFC_GUID == component.ifcGuid);
                        if (index >= 0)
                            objectIds.Add(Component_Links[index].ObjectId);
                    }
                }
                // Selection is changed only when at least one selected GUID matched an entity, so
                // an all-missing set leaves the existing selection alone.
                if (objectIds.Count > 0)
                {
                    DocumentLock acLckDoc = doc.LockDocument();
                    try
                    {
                        Database db = HostApplicationServices.WorkingDatabase;
                        using (Transaction tr = db.TransactionManager.StartTransaction())
                        {
                            try {
                                ed.SetImpliedSelection(objectIds.ToArray());
                            }
                            catch (System.Exception e) { }
                        }
                    }
                    catch (System.Exception e) {
                    }
                    finally
                    {
                        acLckDoc?.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Divides each axis by the Euclidean length, so (3,0,4) becomes (0.6,0,0.8). A zero vector
        /// has no direction and is replaced by (0,0,1).
        /// </summary>
        private static Vector3d NormalizeVector(Vector3d v)
        {
            double magnitude = Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z);
            if (magnitude > 0)
                return new Vector3d(v.X / magnitude, v.Y / magnitude, v.Z / magnitude);
            return new Vector3d(0, 0, 1);
        }
        /// <summary>
        /// Appends a clipping plane for each section in plane state that has exactly two boundary
        /// points. The location is the first boundary point scaled to meters, and the normal is
        /// copied unchanged. Every exception is swallowed, so a failing read leaves whatever planes
        /// were added before it.
        /// </summary>
        private static void GetClippingPlanes(ref ViewPoint viewpoint, double dUnits)
        {
            // Get the current document and database
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            DocumentLock acLckDoc = doc.LockDocument();
            try
            {
                // Start the transaction
                using (Transaction acTrans = doc.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        // Open the Section Manager
                        ObjectId acDbnSectionManagerId = doc.Database.SectionManagerId;
                        SectionManager acSecnManager = (SectionManager)acTrans.GetObject(acDbnSectionManagerId, OpenMode.ForRead);
                        if (acSecnManager != null)
                        {
                            foreach (ObjectId acSecnId in acSecnManager)
                            {
                                // Once the cap is reached the loop keeps iterating but adds
                                // nothing more.
                                if (viewpoint.clippingPlanes.Count < MAX_NR_CLIPPINGPLANES)
                                {
                                    Autodesk.AutoCAD.DatabaseServices.Section acSecnToOpen = (Autodesk.AutoCAD.DatabaseServices.Section)acTrans.GetObject(acSecnId, OpenMode.ForRead);

                                    // Check the returned object reference is valid
                                    if (acSecnToOpen != null)
                                    {
                                        // Multiplying a Point3d by a scalar scales all three
                                        // coordinates, so the location is converted to meters; the
                                        // normal is a direction and needs no scaling.
                                        if (acSecnToOpen.State == SectionState.Plane && acSecnToOpen.Boundary.Count == 2)
                                        {
                                            // Get the plane location
                                            Point3d planeLocationPt = acSecnToOpen.Boundary[0] * dUnits;
                                            Vector3d planeNormal = acSecnToOpen.Normal;

                                            Point3D location = new Point3D(planeLocationPt.X, planeLocationPt.Y, planeLocationPt.Z);
                                            Vector3D direction = new Vector3D(planeNormal.X, planeNormal.Y, planeNormal.Z);

                                            ClippingPlane mc_section = new ClippingPlane(location, direction);
                                            viewpoint.clippingPlanes.Add(mc_section);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // this "can't get" exception is thrown all the time (by AutoCAD)
                    }
                }
            }
            catch (System.Exception e)
            {
                // this "can't get" exception is thrown all the time (by AutoCAD)
            }
            finally
            {
                acLckDoc?.Dispose();
            }
        }

        /// <summary>
        /// Replaces the list with every Section the section manager lists, whatever its state. The
        /// objects outlive their transaction, so callers should use only values such as ObjectId
        /// from them.
        /// </summary>
        private static void GetPlaneSections(ref List<Autodesk.AutoCAD.DatabaseServices.Section> sections)
        {
            sections.Clear();

            // Get the current document and database
            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            DocumentLock acLckDoc = doc.LockDocument();
            try
            {
                // Start the transaction
                using (Transaction acTrans = doc.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        // Open the Section Manager
                        ObjectId acDbnSectionManagerId = doc.Database.SectionManagerId;
                        SectionManager acSecnManager = (SectionManager)acTrans.GetObject(acDbnSectionManagerId, OpenMode.ForRead);
                        if (acSecnManager != null)
                        {
                            foreach (ObjectId acSecnId in acSecnManager)
                            {
                                Autodesk.AutoCAD.DatabaseServices.Section acSecnToOpen = (Autodesk.AutoCAD.DatabaseServices.Section)acTrans.GetObject(acSecnId, OpenMode.ForRead);
                                if (acSecnToOpen != null)
                                {
                                    sections.Add(acSecnToOpen);
                                }
                            }
                        }
                    }
                    catch (System.Exception e)
                    {
                        // this "can't get" exception is thrown all the time (by AutoCAD)
                    }
                }
            }
            catch (System.Exception e)
            {
                // this "can't get" exception is thrown all the time (by AutoCAD)
            }
            finally
            {
                acLckDoc?.Dispose();
            }
        }

        /// <summary>
        /// Erases every section found by GetPlaneSections in one transaction. An exception on any
        /// erase skips the commit, and disposing the uncommitted transaction leaves all of them in
        /// place.
        /// </summary>
        private static void DeleteClippingPlanes()
        {
            List<Autodesk.AutoCAD.DatabaseServices.Section> sections = new List<Autodesk.AutoCAD.DatabaseServices.Section>();
            GetPlaneSections(ref sections);

            if (sections.Count > 0)
            {
                Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
                DocumentLock acLckDoc = doc.LockDocument();
                try
                {
                    // Start the transaction
                    using (Transaction acTrans = doc.Database.TransactionManager.StartTransaction())
                    {
                        try
                        {
                            foreach (Autodesk.AutoCAD.DatabaseServices.Section section in sections)
                            {
                                acTrans.GetObject(section.ObjectId, OpenMode.ForWrite).Erase();
                            }
                            acTrans.Commit();
                            }
                        catch (System.Exception e)
                        {
                        }
                    }
                }
                catch (System.Exception e)
                {
                }
                finally
                {
                    acLckDoc?.Dispose();
                }
            }
        }

        /// <summary>
        /// Removes all sections, then adds one live section per stored clipping plane to model
        /// space. Any exception skips the final commit and shows a message box, so no new sections
        /// appear. The deletion was committed on its own earlier and stays in effect.
        /// </summary>
        private static void SetClippingPlanes(ViewPoint viewpoint, double dUnits)
        {
            DeleteClippingPlanes();

            Document doc = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            ViewTableRecord view = doc.Editor.GetCurrentView();
            DocumentLock acLckDoc = doc.LockDocument();
            try
            {
                // Start the transaction
                using (Transaction acTrans = doc.Database.TransactionManager.StartTransaction())
                {
                    try
                    {
                        // Open the Block table for read
                        Autodesk.AutoCAD.DatabaseServices.BlockTable acBlkTbl;
                        acBlkTbl = acTrans.GetObject(doc.Database.BlockTableId, OpenMode.ForRead) as Autodesk.AutoCAD.DatabaseServices.BlockTable;

                        // Open the Block table record Model space for write
                        Autodesk.AutoCAD.DatabaseServices.BlockTableRecord acBlkTblRec;
                        acBlkTblRec = acTrans.GetObject(acBlkTbl[Autodesk.AutoCAD.DatabaseServices.BlockTableRecord.ModelSpace], OpenMode.ForWrite) as Autodesk.AutoCAD.DatabaseServices.BlockTableRecord;

                        if (acBlkTblRec != null)
                        {
                            foreach (ClippingPlane clippingPlane in viewpoint.clippingPlanes)
                            {
                                // For direction (1,0,0): vLive1 is (−1,0,0), n2 = vLive1 × Z =
                                // (0,1,0), n3 = (0,1,0), and n4 = n3 × vLive1 = (0,0,1), which is
                                // also n5.
                                Vector3d vLive = new Vector3d(clippingPlane.direction.x, clippingPlane.direction.y, clippingPlane.direction.z);
                                Vector3d vLive1 = vLive.Negate(); // Now points toward the camera
                                Vector3d n1 = new Vector3d(0, 0, 1);
                                // Crossing with world Z gives a horizontal line lying within the
                                // plane. A plane whose normal is parallel to Z uses any vector
                                // perpendicular to its normal instead.
                                Vector3d n2 = vLive1.IsParallelTo(n1) ? vLive1.GetPerpendicularVector() : vLive1.CrossProduct(n1);
                                Vector3d n3 = n2.GetNormal();
                                Vector3d n4 = n3.CrossProduct(vLive1);
                                // The section line then runs through the plane location along n3,
                                // half the current view height to each side, so its total length
                                // equals that height in drawing units.
                                Vector3d n5 = n4.GetNormal();

                                // The bounding box
                                Vector3d v = n3.MultiplyBy(view.Height / 2.0);

                                // The section
                                Autodesk.AutoCAD.DatabaseServices.Section sectionObj = new Autodesk.AutoCAD.DatabaseServices.Section(
                                    // 3d points of the bounding box centerline, screen bottom first
                                    new Point3dCollection(new Point3d[]{
                                        new Point3d(clippingPlane.location.x * dUnits - v.X, 
                                                    clippingPlane.location.y * dUnits - v.Y, 
                                                    clippingPlane.location.z * dUnits - v.Z), 
                                        new Point3d(clippingPlane.location.x * dUnits + v.X, 
                                                    clippingPlane.location.y * dUnits + v.Y, 
                                                    clippingPlane.location.z * dUnits + v.Z)
                                    }),

                                    n5, // Normal of the section bounding plane
                                    vLive1 // Direction of the section plane projection
                                );

                                // Set the section as a Live Section by changing its state to Plane
                                sectionObj.State = SectionState.Plane;

                                // The heights below and above the section line come from the new
                                // section's own BottomPlane and TopPlane values, multiplied by
                                // dUnits.
                                sectionObj.SetHeight(SectionHeight.HeightBelowSectionLine, sectionObj.BottomPlane * dUnits);
                                sectionObj.SetHeight(SectionHeight.HeightAboveSectionLine, sectionObj.TopPlane * dUnits);

                                // The section is added to model space and registered with the
                                // transaction before live sectioning is switched on.
                                acBlkTblRec.AppendEntity(sectionObj);
                                acTrans.AddNewlyCreatedDBObject(sectionObj, true);

                                sectionObj.IsLiveSectionEnabled = true;
                            }
                        }
                        // A single commit covers all planes, so either every new section is added
                        // or, after an exception, none is.
                        acTrans.Commit();
                    }
                    catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("BC AutoCAD error\n\n" + e.ToString());
                    }
                    catch (Autodesk.AutoCAD.Runtime.Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("BC AutoCAD error\n\n" + e.ToString());
                    }
                    catch (System.Exception e)
                    {
                        System.Windows.Forms.MessageBox.Show("BC AutoCAD error\n\n" + e.ToString());
                    }
                }
            }
            catch (Autodesk.AutoCAD.BoundaryRepresentation.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("BC AutoCAD error\n\n" + e.ToString());
            }
            catch (Autodesk.AutoCAD.Runtime.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("BC AutoCAD error\n\n" + e.ToString());
            }
            catch (System.Exception e)
            {
                System.Windows.Forms.MessageBox.Show("BC AutoCAD error\n\n" + e.ToString());
            }
            finally
            {
                acLckDoc?.Dispose();
            }
        }
    }
}
