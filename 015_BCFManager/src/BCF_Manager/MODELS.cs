/*
 * Defines mutable data classes with public fields and no behaviour beyond constructors: an Issue
 * holds a list of Comment objects, each Comment can carry a ViewPoint, and a ViewPoint groups
 * optional cameras, clipping planes, components and a snapshot image. Point3D and Vector3D are
 * separate three-double classes whose parameterless constructors give the origin and a zero
 * vector. Strings and lists start non-null, while camera, viewpoint and image references start
 * null until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Drawing;

namespace BCF_Manager
{
    public class Issue
    {
        public string title = "";
        public string description = "";

        /// <summary>
        /// These unsigned fields default to 0 and have no unset value, unlike the signed ones
        /// below.
        /// </summary>
        public UInt32 typeIndex;
        public UInt32 statusIndex;
        public UInt32 assignedToIndex;
        public UInt32 customSelect1;
        public UInt32 customSelect2;

        /// <summary>
        /// Start at -1 rather than 0, a value distinct from any non-negative index.
        /// </summary>
        public int areaIndex = -1;
        public int milestoneIndex = -1;
        public int priorityIndex = -1;
        public int visibilityIndex = -1;

        public string clashId = "";
        /// <summary>
        /// Each instance gets its own lists, so callers can add items without a null check.
        /// </summary>
        public List<UInt32> labelIndexes = new List<uint>();
        public List<Comment> comments = new List<Comment>();


        public string customText1 = "";
        public string customText2 = "";
    }
    public class Comment
    {
        public string comment = "";
        /// <summary>
        /// Starts null, unlike the lists, so code reading a comment must check it.
        /// </summary>
        public ViewPoint viewPoint;
    }

    public class ViewPoint
    {
        /// <summary>
        /// Each camera starts null, and nothing here prevents more than one being set.
        /// </summary>
        public CameraPerspective cameraPerspective;
        public CameraOrthogonal cameraOrthogonal;
        public CameraDrawing cameraDrawing;

        public List<ClippingPlane> clippingPlanes = new List<ClippingPlane>();
        public List<Component> components = new List<Component>();

        /// <summary>
        /// Starts null; this class neither loads nor disposes the image.
        /// </summary>
        public System.Drawing.Image snapShot;

        /// <summary>
        /// The model was brought to this view.
        /// </summary>
        public bool mEqualated;
    }
    public class CameraPerspective
    {
        public double fieldOfView;
        /// <summary>
        /// A default-constructed camera has a zero direction and a zero up vector until both are
        /// set.
        /// </summary>
        public Vector3D direction = new();
        public Vector3D upVector = new();
        public Point3D location = new();

        public CameraPerspective() { }
        /// <summary>
        /// Keeps the passed Point3D and Vector3D references uncopied, so later changes to those
        /// objects show through here.
        /// </summary>
        public CameraPerspective(Point3D Location, Vector3D Direction, Vector3D UpVector, double FieldOfView)
        {
            location = Location;
            direction = Direction;
            upVector = UpVector;
            fieldOfView = FieldOfView;
        }
    }
    public class CameraOrthogonal
    {
        public double viewToWorldScale;
        public Vector3D direction = new();
        public Vector3D upVector = new();
        public Point3D location = new();

        public CameraOrthogonal() { }
        public CameraOrthogonal(Point3D Location, Vector3D Direction, Vector3D UpVector, double ViewToWorldScale)
        {
            location = Location;
            direction = Direction;
            upVector = UpVector;
            viewToWorldScale = ViewToWorldScale;
        }
    }
    public class CameraDrawing
    {
        public string viewName = "";
        public string viewportClient = "";
        public UInt32 viewType;
        public double viewLeftTop_X;
        public double viewLeftTop_Y;
        public double viewRightBottom_X;
        public double viewRightBottom_Y;
    }
    public class ClippingPlane
    {
        public Point3D location = new();
        public Vector3D direction = new();

        public ClippingPlane() { }
        public ClippingPlane(Point3D Location, Vector3D Direction)
        {
            this.location = Location;
            this.direction = Direction;
        }
    }
    public class Point3D
    {
        public double x;
        public double y;
        public double z;

        public Point3D()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        public Point3D(double X, double Y, double Z)
        {
            x = X;
            y = Y;
            z = Z;
        }
    }
    public class Vector3D
    {
        public double x;
        public double y;
        public double z;

        public Vector3D()
        {
            x = 0;
            y = 0;
            z = 0;
        }

        public Vector3D(double X, double Y, double Z)
        {
            x = X;
            y = Y;
            z = Z;
        }
    }
    public class Component
    {
        public string ifcGuid;
        public string color;
        public bool selected;
        /// <summary>
        /// Both constructors keep visible true and selected false by default.
        /// </summary>
        public bool visible = true;


        public Component() 
        {
            this.ifcGuid = "";
            this.color = "";
            this.selected = false;
            this.visible = true;
        }

        /// <summary>
        /// Stores the arguments as given, so a null IfcGuid or Color stays null instead of the
        /// empty default.
        /// </summary>
        public Component(string IfcGuid, string Color, bool Selected, bool Visible)
        {
            this.ifcGuid = IfcGuid;
            this.color = Color;
            this.selected = Selected;
            this.visible = Visible;
        }
    }
}
