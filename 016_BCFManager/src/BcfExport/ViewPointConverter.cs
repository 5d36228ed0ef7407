/*
 * Converts BCF viewpoints in both directions between a native proxy object and the managed
 * BCF_Manager.ViewPoint model. ReadViewIndices first finds where three projection-type labels,
 * looked up by resource id, sit in the project's projection-type list. BuildViewPoint compares a
 * proxy's flags value against those positions to choose the camera kind and then copies the
 * camera, components and clipping planes out. WriteViewPoint pushes the same data, plus a
 * PNG-encoded snapshot, into a proxy and stamps the matching position back into the flags. The
 * small static helpers each cast an object argument to one concrete type and forward a single
 * call, so a wrong argument type throws InvalidCastException inside the caller.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace BcfExport {
    internal partial class ViewPointConverter {
      internal static void InitializeInstance(object instance) { } // the base-constructor call, routed through a helper by the obfuscator
		/// <summary>
		/// Fills the three ref arguments with the positions of the perspective, orthogonal and
		/// drawing labels in the project's projection-type list, re-querying the project on every
		/// call; both converters call it before they branch on camera kind.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ReadViewIndices(ref uint perspectiveIndex, ref uint orthogonalIndex, ref uint drawingIndex) {
			// The project comes from the GetNextStatement result of the session held in
			// AppSettings.mDataModel, cast to BcfProject.
			DataAccess.BcfProject project = (DataAccess.BcfProject)GetModelData(Configuration.AppSettings.mDataModel);
			// All three start at 0, so a label that is not in the list leaves its index at 0.
			// Because BuildViewPoint tests perspective first, a flags value of 0 then takes the
			// perspective branch.
			perspectiveIndex = 0u;
			orthogonalIndex = 0u;
			drawingIndex = 0u;
			uint count = GetRecordCount(project);
			// Every label is scanned with no early exit, so a label that appears twice keeps its
			// last position. For example, with four labels where the orthogonal one is at position
			// 1, orthogonalIndex ends as 1.
			for (uint index = 0u; index < count; index++) {
				string label = (string)GetRecordAt(project, index);
				// TextEquals calls string.Equals on the label, which is an ordinal, case-sensitive
				// test that throws NullReferenceException if the label is null.
				if (TextEquals(label, LookupString(22122))) {
					perspectiveIndex = index;
				} else if (TextEquals(label, LookupString(22148))) {
					orthogonalIndex = index;
				} else if (TextEquals(label, LookupString(22104))) {
					drawingIndex = index;
				}
			}
		}
		/// <summary>
		/// Builds a Settings snapshot from AppSettings. maxNumberOfComponents is the session's page
		/// size. The three link flags come from comparing sLinkObjects with each option constant
		/// using the null-tolerant == operator, so if sLinkObjects matches none of the constants,
		/// all three flags are false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BCF_Manager.Settings CreateSettings() { return new BCF_Manager.Settings() {
			showComponentColor = Configuration.AppSettings.showComponentColor,
			maxNumberOfComponents = GetComponentCount(Configuration.AppSettings.mDataModel),
			linkVisibleObjects = StringsEqual(Configuration.AppSettings.sLinkObjects, Configuration.AppSettings.COMPONENT_OPTION_VISIBLE),
			linkSelectedObjects = StringsEqual(Configuration.AppSettings.sLinkObjects, Configuration.AppSettings.COMPONENT_OPTION_SELECTED),
			linkNoObjects = StringsEqual(Configuration.AppSettings.sLinkObjects, Configuration.AppSettings.COMPONENT_OPTION_NONE),
			saveSelected = Configuration.AppSettings.bSaveSelected
		}; }
		/// <summary>
		/// Reads a proxy into a new ViewPoint. Only one camera kind is filled, chosen by the order
		/// perspective, orthogonal, drawing; a flags value matching none of the three leaves every
		/// camera null. Components and clipping planes are read whatever the camera kind. Any
		/// exception is swallowed, so the caller gets a partly filled viewpoint rather than an
		/// error, and null only when the ViewPoint constructor itself throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static BCF_Manager.ViewPoint BuildViewPoint(object source) {
			BCF_Manager.ViewPoint viewPoint = null;
			uint perspectiveIndex = 0u, orthogonalIndex = 0u, drawingIndex = 0u;
			ReadViewIndices(ref perspectiveIndex, ref orthogonalIndex, ref drawingIndex);
			try {
				viewPoint = new BCF_Manager.ViewPoint();
				uint viewType = GetNodeId(source);
				Audio.Interop.MeshHandle vector;
				if (viewType == perspectiveIndex) {
					viewPoint.cameraPerspective = new BCF_Manager.CameraPerspective();
					// The proxy slots read here (GetBounds, GetTarget, GetSource) are the same
					// slots WriteViewPoint fills with SetBounds, SetTarget and SetSource for
					// direction, upVector and location, so a write followed by a read keeps each
					// vector in its own field.
					vector = (Audio.Interop.MeshHandle)GetNodeValue(source);
					viewPoint.cameraPerspective.direction.x = GetX(vector);
					viewPoint.cameraPerspective.direction.y = GetY(vector);
					viewPoint.cameraPerspective.direction.z = GetZ(vector);
					vector = (Audio.Interop.MeshHandle)GetLocationNode(source);
					viewPoint.cameraPerspective.upVector.x = GetX(vector);
					viewPoint.cameraPerspective.upVector.y = GetY(vector);
					viewPoint.cameraPerspective.upVector.z = GetZ(vector);
					vector = (Audio.Interop.MeshHandle)GetUpVectorNode(source);
					viewPoint.cameraPerspective.location.x = GetX(vector);
					viewPoint.cameraPerspective.location.y = GetY(vector);
					viewPoint.cameraPerspective.location.z = GetZ(vector);
					viewPoint.cameraPerspective.fieldOfView = GetFieldOfView(source);
				} else if (viewType == orthogonalIndex) {
					viewPoint.cameraOrthogonal = new BCF_Manager.CameraOrthogonal();
					// The orthogonal vectors and scale round-trip through the Origin, Anchor,
					// Cursor and Weight slots, which pair with the SetOrigin, SetAnchor, SetCursor
					// and SetWeight calls in WriteViewPoint.
					vector = (Audio.Interop.MeshHandle)GetVectorNode(source);
					viewPoint.cameraOrthogonal.direction.x = GetX(vector);
					viewPoint.cameraOrthogonal.direction.y = GetY(vector);
					viewPoint.cameraOrthogonal.direction.z = GetZ(vector);
					vector = (Audio.Interop.MeshHandle)GetLocationVector(source);
					viewPoint.cameraOrthogonal.upVector.x = GetX(vector);
					viewPoint.cameraOrthogonal.upVector.y = GetY(vector);
					viewPoint.cameraOrthogonal.upVector.z = GetZ(vector);
					vector = (Audio.Interop.MeshHandle)GetViewVector(source);
					viewPoint.cameraOrthogonal.location.x = GetX(vector);
					viewPoint.cameraOrthogonal.location.y = GetY(vector);
					viewPoint.cameraOrthogonal.location.z = GetZ(vector);
					viewPoint.cameraOrthogonal.viewToWorldScale = GetViewToWorldScale(source);
				} else if (viewType == drawingIndex) {
					viewPoint.cameraDrawing = new BCF_Manager.CameraDrawing();
					viewPoint.cameraDrawing.viewName = (string)GetViewName(source);
					viewPoint.cameraDrawing.viewportClient = (string)GetViewportClient(source);
					viewPoint.cameraDrawing.viewType = GetViewType(source);
					// Each coordinate fetches its corner again through GetContainer or GetPalette,
					// then takes the primary value as X and the secondary value as Y.
					viewPoint.cameraDrawing.viewLeftTop_X = GetPointX(GetLeftTop(source));
					viewPoint.cameraDrawing.viewLeftTop_Y = GetPointY(GetLeftTop(source));
					viewPoint.cameraDrawing.viewRightBottom_X = GetPointX(GetRightBottom(source));
					viewPoint.cameraDrawing.viewRightBottom_Y = GetPointY(GetRightBottom(source));
				}
				// The capacity value only decides whether the loop is entered. How many records
				// are read is decided by MoveNext, not by this count.
				if (GetClippingCount(source) > 0u) {
					// Flush runs before the first GetRecord, so the first record is read at the
					// reader's starting position rather than after an advance.
					ResetReader(source);
					// Each pass reads the component the iterator stands on.
					do {
						// A do-while reads the current record before calling MoveNext, so at least
						// one component is added once the guard passes, and the loop ends on the
						// first false from MoveNext.
						Native.Handles.NativeObject componentData = (Native.Handles.NativeObject)GetComponentData(source);
						BCF_Manager.Component component = new BCF_Manager.Component();
						component.ifcGuid = (string)GetIfcGuid(componentData);
						component.color = (string)GetColor(componentData);
						component.visible = GetVisible(componentData);
						component.selected = GetSelected(componentData);
						viewPoint.components.Add(component);
					} while (HasComponents(source));
				}
				// Planes are fetched by index from 0 to GetCount minus one. Each plane takes its
				// location from GetPrevious and its direction from GetNext on the returned
				// iterator.
				uint planeCount = GetIdCount(source);
				for (uint planeIndex = 0u; planeIndex < planeCount; planeIndex++) {
					object plane = GetPlaneAt(source, planeIndex);
					BCF_Manager.ClippingPlane clippingPlane = new BCF_Manager.ClippingPlane();
					vector = (Audio.Interop.MeshHandle)GetPlaneLocation(plane);
					clippingPlane.location.x = GetX(vector);
					clippingPlane.location.y = GetY(vector);
					clippingPlane.location.z = GetZ(vector);
					vector = (Audio.Interop.MeshHandle)GetPlaneDirection(plane);
					clippingPlane.direction.x = GetX(vector);
					clippingPlane.direction.y = GetY(vector);
					clippingPlane.direction.z = GetZ(vector);
					viewPoint.clippingPlanes.Add(clippingPlane);
				}
			} catch (Exception) {
			}
			return viewPoint;
		}
		/// <summary>
		/// Writes a ViewPoint into the proxy. Only the first non-null camera, in the order
		/// perspective, orthogonal, drawing, is written, followed by SetIdentifier with the
		/// matching index so that BuildViewPoint later classifies it the same way. A viewPoint
		/// argument that is not a ViewPoint throws on the first cast, and the catch block swallows
		/// that exception along with any other, so the proxy may be left partly written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteViewPoint(object viewPoint, ref Bindings.NativeProxy proxy) {
			Audio.Interop.MeshHandle direction = default, location = default;
			try {
				Audio.Interop.MeshHandle vector;
				BCF_Manager.Point3D point;
				BCF_Manager.Vector3D cameraVector;
				uint perspectiveIndex = 0u, orthogonalIndex = 0u, drawingIndex = 0u;
				ReadViewIndices(ref perspectiveIndex, ref orthogonalIndex, ref drawingIndex);
				if ((object)((BCF_Manager.ViewPoint)viewPoint).cameraPerspective != null) {
					cameraVector = ((BCF_Manager.ViewPoint)viewPoint).cameraPerspective.direction;
					// Each Vector3D or Point3D is packed into a MeshHandle in x, y, z order before
					// being handed to the proxy.
					vector = new Audio.Interop.MeshHandle(cameraVector.x, cameraVector.y, cameraVector.z);
					SetDirection(proxy, vector);
					cameraVector = ((BCF_Manager.ViewPoint)viewPoint).cameraPerspective.upVector;
					vector = new Audio.Interop.MeshHandle(cameraVector.x, cameraVector.y, cameraVector.z);
					SetUpVector(proxy, vector);
					point = ((BCF_Manager.ViewPoint)viewPoint).cameraPerspective.location;
					vector = new Audio.Interop.MeshHandle(point.x, point.y, point.z);
					SetLocation(proxy, vector);
					SetFieldOfView(proxy, ((BCF_Manager.ViewPoint)viewPoint).cameraPerspective.fieldOfView);
					// This index is written into the flags slot that GetNodeId reads. For example,
					// if the perspective label sits at position 2, the proxy's flags become 2, and
					// a later read takes the perspective branch.
					SetIdentifier(proxy, perspectiveIndex);
				} else if ((object)((BCF_Manager.ViewPoint)viewPoint).cameraOrthogonal != null) {
					cameraVector = ((BCF_Manager.ViewPoint)viewPoint).cameraOrthogonal.direction;
					vector = new Audio.Interop.MeshHandle(cameraVector.x, cameraVector.y, cameraVector.z);
					SetOrthoDirection(proxy, vector);
					cameraVector = ((BCF_Manager.ViewPoint)viewPoint).cameraOrthogonal.upVector;
					vector = new Audio.Interop.MeshHandle(cameraVector.x, cameraVector.y, cameraVector.z);
					SetOrthoUpVector(proxy, vector);
					point = ((BCF_Manager.ViewPoint)viewPoint).cameraOrthogonal.location;
					vector = new Audio.Interop.MeshHandle(point.x, point.y, point.z);
					SetOrthoLocation(proxy, vector);
					SetViewToWorldScale(proxy, ((BCF_Manager.ViewPoint)viewPoint).cameraOrthogonal.viewToWorldScale);
					SetIdentifier(proxy, orthogonalIndex);
				} else if ((object)((BCF_Manager.ViewPoint)viewPoint).cameraDrawing != null) {
					SetViewName(proxy, ((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewName);
					SetViewportClient(proxy, ((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewportClient);
					SetViewType(proxy, ((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewType);
					// Corners are packed as TextureHandle(X, Y), the order GetPointX and GetPointY
					// read back as primary and secondary values.
					SetLeftTop(proxy, new GraphicsInterop.TextureHandle(((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewLeftTop_X, ((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewLeftTop_Y));
					SetRightBottom(proxy, new GraphicsInterop.TextureHandle(((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewRightBottom_X, ((BCF_Manager.ViewPoint)viewPoint).cameraDrawing.viewRightBottom_Y));
					SetIdentifier(proxy, drawingIndex);
				}
				// An empty component list skips all three proxy calls. Otherwise SetOrdinal
				// receives the count before any record is opened and Commit runs after the last
				// one, with records opened in list order.
				uint componentCount = (uint)CountComponents(((BCF_Manager.ViewPoint)viewPoint).components);
				if (componentCount > 0u) {
					BeginComponents(proxy, componentCount);
					foreach (BCF_Manager.Component component in ((BCF_Manager.ViewPoint)viewPoint).components) {
						// OpenRecord receives selected before visible, the reverse of the order in
						// which the fields are declared on the component.
						AddComponent(proxy, component.ifcGuid, component.color, component.selected, component.visible);
					}
					EndComponents(proxy);
				}
				// Each plane goes to GetNodeBetween with direction first and location second, and
				// the returned node is discarded.
				if ((uint)CountClippingPlanes(((BCF_Manager.ViewPoint)viewPoint).clippingPlanes) > 0u) {
					foreach (BCF_Manager.ClippingPlane plane in ((BCF_Manager.ViewPoint)viewPoint).clippingPlanes) {
						direction = new Audio.Interop.MeshHandle(plane.direction.x, plane.direction.y, plane.direction.z);
						location = new Audio.Interop.MeshHandle(plane.location.x, plane.location.y, plane.location.z);
						AddClippingPlane(proxy, direction, location);
					}
				}
				if (((BCF_Manager.ViewPoint)viewPoint).snapShot != null) {
					// Image.Save encodes the snapshot as PNG into the memory stream. ToArray
					// copies the whole buffer whatever the stream position is, so no rewind is
					// needed before it.
					MemoryStream stream = new MemoryStream();
					SaveImage(((BCF_Manager.ViewPoint)viewPoint).snapShot, stream, GetPngFormat());
					byte[] bytes = (byte[])ToByteArray(stream);
					// The byte count is passed as uint, together with the array, to the native
					// stream returned by the proxy's GetItem.
					SetSnapshotBytes(GetSnapshotBuffer(proxy), bytes, (uint)bytes.Length);
				}
			} catch (Exception) {
			}
		}
		/// <summary>
		/// Runs the bootstrapper before InitializeInstance. The static converters do not go through
		/// this constructor, so calling them does not trigger that initialization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ViewPointConverter() { InitializeDataModel(); InitializeInstance(this); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetModelData(object c) { return ((Messaging.Session)c).GetNextStatement(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetRecordCount(object c) { return ((DataAccess.BcfProject)c).GetNumberOfProjectionTypes(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRecordAt(object c, uint e) { return ((DataAccess.BcfProject)c).GetProjectionTypeLabelByIndex(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LookupString(int c) { return global::ResourceLookup.ResourceLookup.GetString(c); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool TextEquals(object c, object e) { return ((string)c).Equals((string)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetComponentCount(object c) { return ((Messaging.Session)c).GetPageSize(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object c, object e) { return (string)c == (string)e; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetNodeId(object c) { return ((Bindings.NativeProxy)c).GetFlags(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetNodeValue(object c) { return ((Bindings.NativeProxy)c).GetBounds(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetX(object c) { return ((Audio.Interop.MeshHandle)c).GetX(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetY(object c) { return ((Audio.Interop.MeshHandle)c).GetY(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetZ(object c) { return ((Audio.Interop.MeshHandle)c).GetZ(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocationNode(object c) { return ((Bindings.NativeProxy)c).GetTarget(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetUpVectorNode(object c) { return ((Bindings.NativeProxy)c).GetSource(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetFieldOfView(object c) { return ((Bindings.NativeProxy)c).GetFieldOfView(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetVectorNode(object c) { return ((Bindings.NativeProxy)c).GetOrigin(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLocationVector(object c) { return ((Bindings.NativeProxy)c).GetAnchor(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewVector(object c) { return ((Bindings.NativeProxy)c).GetCursor(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetViewToWorldScale(object c) { return ((Bindings.NativeProxy)c).GetWeight(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewName(object c) { return ((Bindings.NativeProxy)c).GetLabel(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetViewportClient(object c) { return ((Bindings.NativeProxy)c).GetName(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetViewType(object c) { return ((Bindings.NativeProxy)c).GetVersion(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetLeftTop(object c) { return ((Bindings.NativeProxy)c).GetContainer(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPointX(object c) { return ((GraphicsInterop.TextureHandle)c).GetPrimaryValue(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double GetPointY(object c) { return ((GraphicsInterop.TextureHandle)c).GetSecondaryValue(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRightBottom(object c) { return ((Bindings.NativeProxy)c).GetPalette(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetClippingCount(object c) { return ((Bindings.NativeProxy)c).GetCapacity(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResetReader(object c) { ((Bindings.NativeProxy)c).Flush(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetComponentData(object c) { return ((Bindings.NativeProxy)c).GetRecord(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetIfcGuid(object c) { return ((Native.Handles.NativeObject)c).GetName(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetColor(object c) { return ((Native.Handles.NativeObject)c).GetDescription(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetVisible(object c) { return ((Native.Handles.NativeObject)c).IsLocked(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetSelected(object c) { return ((Native.Handles.NativeObject)c).IsVisible(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasComponents(object c) { return ((Bindings.NativeProxy)c).MoveNext(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint GetIdCount(object c) { return ((Bindings.NativeProxy)c).GetCount(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPlaneAt(object c, uint e) { return ((Bindings.NativeProxy)c).GetNode(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPlaneLocation(object c) { return ((NativeIteration.NativeIterator)c).GetPrevious(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPlaneDirection(object c) { return ((NativeIteration.NativeIterator)c).GetNext(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDirection(object c, object e) { ((Bindings.NativeProxy)c).SetBounds((Audio.Interop.MeshHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetUpVector(object c, object e) { ((Bindings.NativeProxy)c).SetTarget((Audio.Interop.MeshHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLocation(object c, object e) { ((Bindings.NativeProxy)c).SetSource((Audio.Interop.MeshHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFieldOfView(object c, double e) { ((Bindings.NativeProxy)c).SetFieldOfView(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIdentifier(object c, uint e) { ((Bindings.NativeProxy)c).SetFlags(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrthoDirection(object c, object e) { ((Bindings.NativeProxy)c).SetOrigin((Audio.Interop.MeshHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrthoUpVector(object c, object e) { ((Bindings.NativeProxy)c).SetAnchor((Audio.Interop.MeshHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetOrthoLocation(object c, object e) { ((Bindings.NativeProxy)c).SetCursor((Audio.Interop.MeshHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewToWorldScale(object c, double e) { ((Bindings.NativeProxy)c).SetWeight(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewName(object c, object e) { ((Bindings.NativeProxy)c).SetLabel((string)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewportClient(object c, object e) { ((Bindings.NativeProxy)c).SetName((string)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetViewType(object c, uint e) { ((Bindings.NativeProxy)c).SetVersion(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLeftTop(object c, object e) { ((Bindings.NativeProxy)c).SetContainer((GraphicsInterop.TextureHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRightBottom(object c, object e) { ((Bindings.NativeProxy)c).SetPalette((GraphicsInterop.TextureHandle)e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountComponents(object c) { return ((System.Collections.Generic.List<BCF_Manager.Component>)c).Count; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void BeginComponents(object c, uint e) { ((Bindings.NativeProxy)c).SetOrdinal(e); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddComponent(object c, object e, object g, bool o, bool p) { return ((Bindings.NativeProxy)c).OpenRecord((string)e, (string)g, o, p); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponents(object c) { ((Bindings.NativeProxy)c).Commit(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CountClippingPlanes(object c) { return ((System.Collections.Generic.List<BCF_Manager.ClippingPlane>)c).Count; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object AddClippingPlane(object c, object e, object g) { return ((Bindings.NativeProxy)c).GetNodeBetween((Audio.Interop.MeshHandle)e, (Audio.Interop.MeshHandle)g); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPngFormat() { return System.Drawing.Imaging.ImageFormat.Png; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveImage(object c, object e, object g) { ((System.Drawing.Image)c).Save((System.IO.Stream)e, (System.Drawing.Imaging.ImageFormat)g); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToByteArray(object c) { return ((System.IO.MemoryStream)c).ToArray(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetSnapshotBuffer(object c) { return ((Bindings.NativeProxy)c).GetItem(); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSnapshotBytes(object c, object e, uint g) { ((Interop.Streams.NativeStream)c).Write((byte[])e, g); }
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeDataModel() {
			RuntimeSupport.Bootstrapper.Initialize();
		}
    }
}
