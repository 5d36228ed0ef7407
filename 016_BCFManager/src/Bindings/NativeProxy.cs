/*
 * Wraps a native view-point object in a managed class. Each accessor passes `swigCPtr` to one
 * `ViewPointNativeMethods` entry and turns the result into a managed wrapper, a string or a
 * number. After most native calls the code checks a static pending-exception flag on
 * `ViewPointNativeMethods.PendingExceptionManager` and throws the stored exception, so native
 * errors surface as managed exceptions on the calling thread. Lifetime is split between two
 * holders: this class keeps the view-point pointer, while `NativeSession` receives an upcast
 * pointer. `Dispose` releases this class's pointer and then calls the base `Dispose`, and the
 * finalizer routes back into `Dispose`.
 */
using Audio.Interop;
using DataAccess;
using NativeWrappers2;
using GraphicsInterop;
using Interop.Streams;
using Native.Handles;
using Native.Sessions;
using NativeIteration;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using ViewPointInterop;

namespace Bindings
{
	/// <summary>
	/// Inherits `NativeSession`, so a proxy can be handed wherever a `NativeSession` is expected.
	/// The base holds the upcast pointer, while `swigCPtr` holds the view-point pointer that every
	/// call in this class uses.
	/// </summary>
	internal class NativeProxy : NativeSession
	{
		/// <summary>
		/// The base constructor runs first, with the pointer converted by the native upcast entry;
		/// only then does `swigCPtr` store the unconverted `cPtr`. `cMemoryOwn` decides whether
		/// `Dispose` deletes the native object, so pass true only when this wrapper alone should
		/// free it.
		/// </summary>
		internal NativeProxy(IntPtr cPtr, bool cMemoryOwn) : base(ViewPointNativeMethods.CSharp_BC_ViewPoint_SWIGUpcast(cPtr), cMemoryOwn)
		{
		    swigCPtr = new HandleRef(this, cPtr);
		}

		/// <summary>
		/// Handle to the native view point, passed to every `ViewPointNativeMethods` call; wrapping
		/// it in a `HandleRef` keeps this proxy reachable during each call. `Dispose` resets it to
		/// `IntPtr.Zero`, after which the accessors pass a zero handle to native code.
		/// </summary>
		private HandleRef swigCPtr;

		/// <summary>
		/// Gives native calls the handle of a proxy object. A null proxy yields a zero handle, and
		/// an object that is not a `NativeProxy` makes the cast throw `InvalidCastException`.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static HandleRef GetHandleRef(object proxy)
		{
			if (proxy != null)
			{
				return ((NativeProxy)proxy).swigCPtr;
			}
			return new HandleRef(null, IntPtr.Zero);
		}

		/// <summary>
		/// Runs only if `Dispose` was never called, since `Dispose` suppresses finalization.
		/// `DisposeObject3` calls the virtual `Dispose`, which dispatches to the override below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		~NativeProxy()
		{
			DisposeObject3(this);
		}

		/// <summary>
		/// Locks on the instance so that two threads cannot both see a live pointer and delete it
		/// twice. The ownership flag is cleared before the native delete and the handle is zeroed,
		/// so a second call finds `IntPtr.Zero` and goes straight to `SuppressFinalizer` and the
		/// base `Dispose`. A proxy built with `cMemoryOwn` false only drops its handle and never
		/// deletes the native object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			lock (this)
			{
				if (IsNotNullPointer(swigCPtr.Handle, IntPtr.Zero))
				{
					if (swigCMemOwn)
					{
						// Cleared before the delete, so that no later path through this method
						// deletes the same native object again.
						swigCMemOwn = false;
						ViewPointNativeMethods.CSharp_delete_BC_ViewPoint(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				SuppressFinalizer(this);
				// The base `Dispose` runs inside the same lock, after this class has dropped its
				// own pointer.
				base.Dispose();
			}
		}

		/// <summary>
		/// Pairs with `GetItem`, which returns null when the native snapshot pointer is zero; this
		/// flag comes straight from native code with no pending-error check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasSnapshot()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_HasSnapShot(swigCPtr);
		}

		/// <summary>
		/// The stream is built with false as its second argument, the position this class uses for
		/// its ownership flag. A zero native pointer gives null rather than an empty wrapper, and
		/// no pending error is checked here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeStream GetItem()
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_GetSnapShot(swigCPtr);
			if (!IsNullPointer(ptr, IntPtr.Zero))
			{
				return new NativeStream(ptr, false);
			}
			return null;
		}

		/// <summary>
		/// `GetLength` and `GetCapacity` return the native `GetNumberOfComponents` and
		/// `GetNumberOfComponentsInSource` counts directly, without the pending-error check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetLength()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetNumberOfComponents(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetCapacity()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetNumberOfComponentsInSource(swigCPtr);
		}

		/// <summary>
		/// Forwards `count` to `SetNumberOfComponentsToRetrieve`, and `IsLoaded` reads the matching
		/// `IsSet` native entry. A native failure is stored as a pending exception and thrown here,
		/// after the call returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLength(uint count)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetNumberOfComponentsToRetrieve(swigCPtr, count);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsLoaded()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_IsSetNumberOfComponentsToRetrieve(swigCPtr);
		}

		/// <summary>
		/// `Flush`, `MoveNext`, `ContainsKey`, `GetRecord` and `IsDirty` call the native
		/// component-iterator entries: to first, to next, to an ifcGuid, the current component, and
		/// at last component. All five therefore work on one cursor inside the native object, and
		/// `GetRecord` reads wherever the others left it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Flush()
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_MoveComponentIteratorToFirst(swigCPtr);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Returns the native result only after the pending-error check, so a native failure throws
		/// instead of returning false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool MoveNext()
		{
			bool result = ViewPointNativeMethods.CSharp_BC_ViewPoint_MoveComponentIteratorToNext(swigCPtr);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Returns a bool like a lookup, but it calls the native `MoveComponentIteratorToIfcGuid`
		/// entry. It therefore acts on the same cursor that `GetRecord` reads.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ContainsKey(string ifcGuid)
		{
			bool result = ViewPointNativeMethods.CSharp_BC_ViewPoint_MoveComponentIteratorToIfcGuid(swigCPtr, ifcGuid);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// A zero pointer becomes null; otherwise the wrapper is built with false as its second
		/// argument, like the other pointer-returning accessors. The pending-error check runs after
		/// the wrapper is built, so an error still throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeObject GetRecord()
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_GetComponent(swigCPtr);
			NativeObject result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new NativeObject(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Reads the native `AtLastComponent` entry for the shared iterator; a pending native error
		/// throws before the flag is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsDirty()
		{
			bool result = ViewPointNativeMethods.CSharp_BC_ViewPoint_AtLastComponent(swigCPtr);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Creates a component through the native `CreateComponent` entry, passing the identifier,
		/// the originating system and the selected and visible flags. A zero pointer yields null,
		/// and a pending error throws even when a wrapper was produced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeObject OpenRecord(string ifcGuid, string originatingSystem, bool selected, bool visible)
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_CreateComponent(swigCPtr, ifcGuid, originatingSystem, selected, visible);
			NativeObject result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new NativeObject(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Forwards `maxCount` to `SetMaxNumberOfComponents` and returns without a pending-error
		/// check, unlike `SetLength`.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetStride(uint maxCount)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetMaxNumberOfComponents(swigCPtr, maxCount);
		}

		/// <summary>
		/// `Remove`, `FindRecord` and `TryGetIndex` each take an ifcGuid string; `Remove` returns
		/// the native bool after the pending-error check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Remove(string ifcGuid)
		{
			bool result = ViewPointNativeMethods.CSharp_BC_ViewPoint_RemoveComponent(swigCPtr, ifcGuid);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// A zero pointer from the native find becomes null; only a pending native error throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeObject FindRecord(string ifcGuid)
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_FindComponent(swigCPtr, ifcGuid);
			NativeObject result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new NativeObject(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// `index` is passed by ref so that the native `FindComponentIndex` entry can write a
		/// position into the caller's variable. The bool result is the native return value, checked
		/// for a pending error first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryGetIndex(string ifcGuid, ref uint index)
		{
			bool result = ViewPointNativeMethods.CSharp_BC_ViewPoint_FindComponentIndex(swigCPtr, ifcGuid, ref index);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_RemoveAllComponents(swigCPtr);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// The project wrapper is created with false as its second argument and without a
		/// pending-error check; a zero native pointer gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BcfProject GetProject()
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_GetProject(swigCPtr);
			if (!IsNullPointer(ptr, IntPtr.Zero))
			{
				return new BcfProject(ptr, false);
			}
			return null;
		}

		/// <summary>
		/// `GetFlags` and `SetFlags` carry the native projection type as a raw `uint`; no values
		/// are translated or checked on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetFlags()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetProjectionType(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFlags(uint projectionType)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetProjectionType(swigCPtr, projectionType);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Each vector getter wraps the native return value in a `MeshHandle` built with true, and
		/// the matching setter passes the wrapper's handle through `GetValueHandle`. The getters in
		/// this run skip the pending-error check and the setters do not. The run covers `Origin`,
		/// `Anchor` and `Cursor` (orthogonal camera), `Bounds`, `Target` and `Source` (perspective
		/// camera), and `Pivot`, `Offset` and `Extent` (bitmap locations).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetOrigin()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetOrthogonalCameraDirection(swigCPtr), true);
		}

		/// <summary>
		/// Reads the handle of `value` through `GetValueHandle` and passes it to native code; a
		/// native failure throws after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetOrigin(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetOrthogonalCameraDirection(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetAnchor()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetOrthogonalCameraUpVector(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetAnchor(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetOrthogonalCameraUpVector(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetCursor()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetOrthogonalCameraViewPoint(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetCursor(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetOrthogonalCameraViewPoint(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `GetWeight` and `SetWeight` carry the orthogonal camera's view-to-world scale as a
		/// double. The setter checks for a pending native error; the getter does not.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetWeight()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetOrthogonalCameraViewToWorldScale(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetWeight(double scale)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetOrthogonalCameraViewToWorldScale(swigCPtr, scale);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetBounds()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetPerspectiveCameraDirection(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetBounds(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetPerspectiveCameraDirection(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetTarget()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetPerspectiveCameraUpVector(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetTarget(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetPerspectiveCameraUpVector(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetSource()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetPerspectiveCameraViewPoint(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSource(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetPerspectiveCameraViewPoint(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// The field of view is forwarded as a double with no range check on the managed side. Any
		/// rejection comes back from native code as a pending exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public double GetFieldOfView()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetPerspectiveCameraFieldOfView(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetFieldOfView(double fieldOfView)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetPerspectiveCameraFieldOfView(swigCPtr, fieldOfView);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetPivot()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetBitmapCenterLocation(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPivot(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetBitmapCenterLocation(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetOffset()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetBitmapNormalLocation(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetOffset(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetBitmapNormalLocation(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetExtent()
		{
			return new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetBitmapUpVectorLocation(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetExtent(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetBitmapUpVectorLocation(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `GetName` and `SetName` map to the drawing viewport client string, and `GetLabel` and
		/// `SetLabel` to its view name. This class passes the strings through without changing
		/// them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetName()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportClient(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetName(string client)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportClient(swigCPtr, client);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetLabel()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewName(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetLabel(string viewName)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewName(swigCPtr, viewName);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `GetVersion` and `SetVersion` carry the drawing viewport view type as a raw `uint`, and
		/// `GetPriority` and `SetPriority` carry its story as a signed int. No values are checked
		/// here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetVersion()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewType(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetVersion(uint viewType)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewType(swigCPtr, viewType);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int GetPriority()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewStory(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPriority(int story)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewStory(swigCPtr, story);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `GetWidth`/`SetWidth` and `GetHeight`/`SetHeight` call the native `ViewID1` and
		/// `ViewID2` entries of the drawing viewport.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetWidth()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewID1(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetWidth(uint id)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewID1(swigCPtr, id);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetHeight()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewID2(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetHeight(uint id)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewID2(swigCPtr, id);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `Container` and `Palette` call the drawing viewport's left-top and right-bottom entries
		/// and exchange `TextureHandle` values. The getters wrap the result with true, and the
		/// setters pass the handle through `GetContainerHandle`.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextureHandle GetContainer()
		{
			return new TextureHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewLeftTop(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetContainer(TextureHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewLeftTop(swigCPtr, GetContainerHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TextureHandle GetPalette()
		{
			return new TextureHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetDrawingViewportViewRightBottom(swigCPtr), true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPalette(TextureHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetDrawingViewportViewRightBottom(swigCPtr, GetContainerHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Returns the native line count. `GetRegion` and `RemoveAt` take an index into the same
		/// line list, and `GetSelection` and `GetRegionBetween` create lines.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetIndex()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetNumberOfLines(swigCPtr);
		}

		/// <summary>
		/// Unlike `GetSelection`, the line wrapper here is built with true and without a
		/// zero-pointer check; the pending-error check runs after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Region GetRegion(uint index)
		{
			Region result = new Region(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetLineByIndex(swigCPtr, index), true);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Calls the native `CreateLine` overload that takes no arguments. A zero pointer becomes
		/// null; otherwise the wrapper is built with false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Region GetSelection()
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_CreateLine__SWIG_0(swigCPtr);
			Region result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new Region(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Creates a line through the two-argument `CreateLine` overload, using handles read from
		/// `start` and `end` by `GetValueHandle`.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Region GetRegionBetween(MeshHandle start, MeshHandle end)
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_CreateLine__SWIG_1(swigCPtr, GetValueHandle(start), GetValueHandle(end));
			Region result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new Region(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveAt(uint index)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_RemoveLineByIndex(swigCPtr, index);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Returns the native clipping-plane count. `GetNode` reads a plane by index, `GetRootNode`
		/// and `GetNodeBetween` create one, and `SetSelection` removes one by index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public uint GetCount()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetNumberOfClippingPlanes(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeIterator GetNode(uint index)
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_GetClippingPlaneByIndex(swigCPtr, index);
			NativeIterator result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new NativeIterator(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeIterator GetRootNode()
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_CreateClippingPlane__SWIG_0(swigCPtr);
			NativeIterator result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new NativeIterator(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public NativeIterator GetNodeBetween(MeshHandle location, MeshHandle direction)
		{
			IntPtr ptr = ViewPointNativeMethods.CSharp_BC_ViewPoint_CreateClippingPlane__SWIG_1(swigCPtr, GetValueHandle(location), GetValueHandle(direction));
			NativeIterator result = ((!IsNullPointer(ptr, IntPtr.Zero)) ? new NativeIterator(ptr, false) : null);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		/// <summary>
		/// Removes the clipping plane at `index` through the native `RemoveClippingPlaneByIndex`
		/// entry.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelection(uint index)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_RemoveClippingPlaneByIndex(swigCPtr, index);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Returns the string from the native `GetGuid` entry, without a pending-error check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetDescription()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetGuid(swigCPtr);
		}

		/// <summary>
		/// `SetOrdinal` calls the native `StartComponentAddition` with `count`, and `Commit` calls
		/// `FinalizeComponentAddition`; this class keeps no state between the two calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetOrdinal(uint count)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_StartComponentAddition(swigCPtr, count);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Commit()
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_FinalizeComponentAddition(swigCPtr);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// The hint enum is cast to int before crossing to native code, so its numeric values are
		/// what the native side receives.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasMode(ViewSetup.ViewSetupHint hint)
		{
			bool result = ViewPointNativeMethods.CSharp_BC_ViewPoint_GetViewSetupHint(swigCPtr, (int)hint);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetMode(ViewSetup.ViewSetupHint hint, bool enabled)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetViewSetupHint(swigCPtr, (int)hint, enabled);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `GetPath` and `SetPath` carry the native extended-data string; only the setter checks
		/// for a pending error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetPath()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_GetExtendedData(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetPath(string data)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetExtendedData(swigCPtr, data);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// `HasDefault` reads whether the native issue location is present. `GetDefault` wraps that
		/// location with true and then checks for a pending error, and `SetDefault` passes a
		/// `MeshHandle` through `GetValueHandle`.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool HasDefault()
		{
			return ViewPointNativeMethods.CSharp_BC_ViewPoint_HasIssueLocation(swigCPtr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public MeshHandle GetDefault()
		{
			MeshHandle result = new MeshHandle(ViewPointNativeMethods.CSharp_BC_ViewPoint_GetIssueLocation(swigCPtr), true);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetDefault(MeshHandle value)
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_SetIssueLocation(swigCPtr, GetValueHandle(value));
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Calls the native `MarkAsDefaultViewPoint` entry, which takes no arguments and returns
		/// nothing. Failures surface only as pending exceptions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Invalidate()
		{
			ViewPointNativeMethods.CSharp_BC_ViewPoint_MarkAsDefaultViewPoint(swigCPtr);
			if (HasPendingError())
			{
				throw (Exception)TakePendingException();
			}
		}

		/// <summary>
		/// Used by the finalizer; the cast to `NativeSession` lets the virtual `Dispose` dispatch
		/// to the most derived override.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DisposeObject3(object target)
		{
			((NativeSession)target).Dispose();
		}

		/// <summary>
		/// Compares two pointers. Every caller in this class passes `IntPtr.Zero` as `other`, so it
		/// tests for a non-null native pointer; `IsNullPointer` is its inverse.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNotNullPointer(IntPtr pointer, IntPtr other)
		{
			return pointer != other;
		}

		/// <summary>
		/// Wraps `GC.SuppressFinalize`, so that once `Dispose` has run the finalizer does not run
		/// and dispose a second time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SuppressFinalizer(object target)
		{
			GC.SuppressFinalize(target);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNullPointer(IntPtr pointer, IntPtr other)
		{
			return pointer == other;
		}

		/// <summary>
		/// Reads a static flag on `ViewPointNativeMethods.PendingExceptionManager` that is not tied
		/// to this instance. For that reason each caller checks it right after its own native call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HasPendingError()
		{
			return ViewPointNativeMethods.PendingExceptionManager.Pending;
		}

		/// <summary>
		/// Callers cast the returned object to `Exception` and throw it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object TakePendingException()
		{
			return ViewPointNativeMethods.PendingExceptionManager.TakePendingException();
		}

		/// <summary>
		/// Converts a `MeshHandle` argument into the handle that native setters expect;
		/// `GetContainerHandle` does the same for `TextureHandle`.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static HandleRef GetValueHandle(object value)
		{
			return MeshHandle.GetCPtr(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static HandleRef GetContainerHandle(object value)
		{
			return TextureHandle.GetCPtr(value);
		}
	}
}
