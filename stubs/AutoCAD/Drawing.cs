// Stand-in of the AutoCAD .NET API (not served here): one empty drawing, open in model space,
// with the database, view, layout and selection members App_Interface uses. Objects live in an
// in-memory table of the database; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        private static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object> { { "TILEMODE", (short)1 } };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        public static MainWindow MainWindow { get; } = new MainWindow();

        /// <summary>
        /// An unknown name gives null here, where AutoCAD throws; SetSystemVariable below takes any
        /// name and value unchecked.
        /// </summary>
        public static object GetSystemVariable(string name) => systemVariables.TryGetValue(name, out object v) ? v : null;

        public static void SetSystemVariable(string name, object value) => systemVariables[name] = value;
    }

    /// <summary>The host's main window: the first window this program opened.</summary>
    public class MainWindow
    {
        /// <summary>
        /// Gives the first open form of this process, or zero when none is open, not AutoCAD's own
        /// main window.
        /// </summary>
        public IntPtr Handle => System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[0].Handle : IntPtr.Zero;
    }

    public class DocumentCollection
    {
        private readonly Document document = new Document();

        public Document MdiActiveDocument => document;

        public Document CurrentDocument => document;
    }

    public class Document
    {
        public Database Database { get; } = new Database();

        public Editor Editor { get; } = new Editor();

        public Window Window { get; } = new Window();

        public TransactionManager TransactionManager => Database.TransactionManager;

        public DocumentLock LockDocument() => new DocumentLock();
    }

    public class Window
    {
        /// <summary>
        /// A fixed 800 by 600 here, whatever the size of the window on screen in AutoCAD.
        /// </summary>
        public System.Windows.Size DeviceIndependentSize { get; } = new System.Windows.Size(800, 600);
    }

    public sealed class DocumentLock : IDisposable
    {
        /// <summary>
        /// Does nothing: LockDocument locks nothing in this stub, so disposing releases nothing,
        /// unlike AutoCAD's document lock.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public static class DocumentExtension
    {
        /// <summary>The drawing is empty, so its preview is a white image of the asked size.</summary>
        public static Bitmap CapturePreviewImage(Document document, uint width, uint height)
        {
            Bitmap bitmap = new Bitmap((int)Math.Max(1, width), (int)Math.Max(1, height));
            using (Graphics g = Graphics.FromImage(bitmap))
                g.Clear(Color.White);
            return bitmap;
        }
    }
}

namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum UnitsValue
    {
        Undefined = 0,
        Inches = 1,
        Feet = 2,
        Millimeters = 4,
        Centimeters = 5,
        Meters = 6
    }

    public static class UnitsConverter
    {
        private static double InMeters(UnitsValue u)
        {
            switch (u)
            {
                case UnitsValue.Inches: return 0.0254;
                case UnitsValue.Feet: return 0.3048;
                case UnitsValue.Millimeters: return 0.001;
                case UnitsValue.Centimeters: return 0.01;
                default: return 1.0;
            }
        }

        public static double GetConversionFactor(UnitsValue from, UnitsValue to) => InMeters(from) / InMeters(to);
    }

    public enum OpenMode
    {
        ForRead,
        ForWrite
    }

    public struct Handle
    {
        private readonly long value;

        public Handle(long value) { this.value = value; }

        public override string ToString() => value.ToString("X");
    }

    public struct ObjectId
    {
        internal ObjectId(long id) { Handle = new Handle(id); Value = id; }

        internal long Value { get; }

        public Handle Handle { get; }
    }

    public class DBObject
    {
        internal Database Database;

        public ObjectId ObjectId { get; internal set; }

        /// <summary>
        /// Takes the object out of the table and out of every block record at once, where AutoCAD
        /// only marks it erased and keeps it in the database.
        /// </summary>
        public void Erase() => Database?.Remove(this);
    }

    public class Entity : DBObject
    {
        public Handle Handle => ObjectId.Handle;

        public bool Visible { get; set; } = true;
    }

    public class BlockTableRecord : DBObject, IEnumerable<ObjectId>
    {
        public const string ModelSpace = "*Model_Space";

        internal readonly List<ObjectId> Entities = new List<ObjectId>();

        public ObjectId AppendEntity(Entity entity)
        {
            Database.Add(entity);
            Entities.Add(entity.ObjectId);
            return entity.ObjectId;
        }

        public IEnumerator<ObjectId> GetEnumerator() => Entities.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class BlockTable : DBObject
    {
        internal readonly Dictionary<string, ObjectId> Records = new Dictionary<string, ObjectId>();

        public ObjectId this[string name] => Records[name];
    }

    public class SectionManager : DBObject, IEnumerable<ObjectId>
    {
        public IEnumerator<ObjectId> GetEnumerator()
        {
            foreach (DBObject o in Database.Objects.Values)
                if (o is Section)
                    yield return o.ObjectId;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public enum SectionState
    {
        Plane = 1,
        Boundary = 2,
        Volume = 4
    }

    public enum SectionHeight
    {
        HeightAboveSectionLine = 1,
        HeightBelowSectionLine = 2
    }

    public class Section : Entity
    {
        private readonly Dictionary<SectionHeight, double> heights = new Dictionary<SectionHeight, double>();

        /// <summary>A section line through the points, with the section plane facing the viewing direction.</summary>
        public Section(Point3dCollection points, Vector3d verticalDirection, Vector3d viewingDirection)
        {
            // The vertical direction is ignored here.
            Boundary = points;
            Normal = viewingDirection;
        }

        public SectionState State { get; set; }

        public Point3dCollection Boundary { get; }

        public Vector3d Normal { get; }

        public double TopPlane { get; set; } = 1.0;

        public double BottomPlane { get; set; } = 1.0;

        public bool IsLiveSectionEnabled { get; set; }

        public void SetHeight(SectionHeight kind, double value) => heights[kind] = value;
    }

    public class ViewTableRecord
    {
        public Point2d CenterPoint { get; set; }

        public double Width { get; set; } = 1.0;

        public double Height { get; set; } = 1.0;

        public bool PerspectiveEnabled { get; set; }

        public Vector3d ViewDirection { get; set; } = new Vector3d(0, 0, 1);

        public Point3d Target { get; set; }

        public double ViewTwist { get; set; }

        public double LensLength { get; set; } = 50.0;

        internal ViewTableRecord Copy() => (ViewTableRecord)MemberwiseClone();
    }

    public class LayoutManager
    {
        public static LayoutManager Current { get; } = new LayoutManager();

        public string CurrentLayout { get; set; } = "Model";
    }

    public class TransactionManager
    {
        private readonly Database database;

        internal TransactionManager(Database database) { this.database = database; }

        public Transaction StartTransaction() => new Transaction(database);
    }

    public class Transaction : IDisposable
    {
        private readonly Database database;

        internal Transaction(Database database) { this.database = database; }

        /// <summary>
        /// An id not in the table, such as an erased one, gives null here, where AutoCAD throws.
        /// </summary>
        public DBObject GetObject(ObjectId id, OpenMode mode) => database.Objects.TryGetValue(id.Value, out DBObject o) ? o : null;

        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        /// <summary>
        /// Commit and Abort do nothing: changes land in the table as they are made, so an aborted
        /// or uncommitted transaction keeps them, unlike AutoCAD, which rolls them back.
        /// </summary>
        public void Commit()
        {
        }

        public void Abort()
        {
        }

        public void Dispose()
        {
        }
    }

    public class Database
    {
        internal readonly Dictionary<long, DBObject> Objects = new Dictionary<long, DBObject>();
        private long nextId = 1;

        public Database()
        {
            TransactionManager = new TransactionManager(this);
            BlockTable blockTable = new BlockTable();
            Add(blockTable);
            BlockTableId = blockTable.ObjectId;
            BlockTableRecord modelSpace = new BlockTableRecord();
            Add(modelSpace);
            blockTable.Records[BlockTableRecord.ModelSpace] = modelSpace.ObjectId;
            SectionManager sections = new SectionManager();
            Add(sections);
            SectionManagerId = sections.ObjectId;
        }

        public TransactionManager TransactionManager { get; }

        public UnitsValue Insunits { get; set; } = UnitsValue.Meters;

        public ObjectId BlockTableId { get; }

        public ObjectId SectionManagerId { get; }

        internal void Add(DBObject obj)
        {
            obj.Database = this;
            obj.ObjectId = new ObjectId(nextId++);
            Objects[obj.ObjectId.Value] = obj;
        }

        internal void Remove(DBObject obj)
        {
            Objects.Remove(obj.ObjectId.Value);
            foreach (DBObject o in Objects.Values)
                (o as BlockTableRecord)?.Entities.Remove(obj.ObjectId);
        }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase => ApplicationServices.Application.DocumentManager.MdiActiveDocument.Database;
    }

    public static class SymbolUtilityServices
    {
        public static ObjectId GetBlockModelSpaceId(Database db) => ((BlockTable)db.Objects[db.BlockTableId.Value])[BlockTableRecord.ModelSpace];
    }
}

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        Error = -5001,
        OK = 5100
    }

    public class SelectionSet
    {
        private readonly ObjectId[] ids;

        internal SelectionSet(ObjectId[] ids) { this.ids = ids; }

        public ObjectId[] GetObjectIds() => ids;
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }

        public PromptStatus Status { get; }

        public SelectionSet Value { get; }
    }

    public class Editor
    {
        private ViewTableRecord currentView = new ViewTableRecord();
        private ObjectId[] implied = new ObjectId[0];

        public ViewTableRecord GetCurrentView() => currentView.Copy();

        public void SetCurrentView(ViewTableRecord view) => currentView = view.Copy();

        public void Regen()
        {
        }

        public void SetImpliedSelection(ObjectId[] ids) => implied = ids ?? new ObjectId[0];

        public PromptSelectionResult SelectImplied() => implied.Length > 0
            ? new PromptSelectionResult(PromptStatus.OK, new SelectionSet(implied))
            : new PromptSelectionResult(PromptStatus.Error, null);
    }
}
