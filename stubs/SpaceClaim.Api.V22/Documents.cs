// Stand-in for the CAD host's API (SpaceClaim.Api.V22): documents, windows and what they hold,
// kept in memory. The host's file format and renderers are not rebuilt: Window.Export writes the
// shown document's curves and notes as a minimal ASCII DXF, in millimetres, whatever the format.
using System;
using System.Collections.Generic;
using Color = System.Drawing.Color;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using SpaceClaim.Api.V22.Geometry;
using Point = SpaceClaim.Api.V22.Geometry.Point;

namespace SpaceClaim.Api.V22
{
    // Named by the add-in's using aliases and never used.
    public class DocumentOptions { }
    public class Logger { }
    public class SuspendToken { }

    public enum WindowExportFormat
    {
        Default, File, AutoCadDxf, Dxf, Dwg, Bitmap, Bmp, Jpeg, Jpg, Png, Tiff, Gif,
        ParasolidFormat, Stl, AsciiStl, Wrl, Pdf, ColladaFormat
    }

    public enum ViewProjection { Top, Front, Right, Trimetric }

    public enum LocationPoint { Center, TopLeftCorner, BottomLeftCorner }

    public interface IDocObject
    {
        IDocObject Parent { get; }
        ICollection<T> GetChildren<T>() where T : class, IDocObject;
        T GetAncestor<T>() where T : class, IDocObject;
    }

    public abstract class DocObject : IDocObject
    {
        readonly List<IDocObject> children = new List<IDocObject>();

        protected DocObject(DocObject parent)
        {
            Parent = parent;
            if (parent != null)
                parent.children.Add(this);
        }

        public IDocObject Parent { get; private set; }

        public ICollection<T> GetChildren<T>() where T : class, IDocObject
        {
            return children.OfType<T>().ToList();
        }

        public T GetAncestor<T>() where T : class, IDocObject
        {
            for (IDocObject obj = this; obj != null; obj = obj.Parent)
                if (obj is T)
                    return (T)obj;
            return null;
        }

        internal IEnumerable<DocObject> Descendants()
        {
            return children.OfType<DocObject>().SelectMany(c => new[] { c }.Concat(c.Descendants()));
        }

        public void Delete()
        {
            ((DocObject)Parent).children.Remove(this);
        }
    }

    public class Document
    {
        static readonly List<Document> documents = new List<Document>();

        Document()
        {
            MainPart = new Part(this);
            CustomProperties = new Dictionary<string, CustomProperty>();
            Layers = new List<Layer>();
        }

        public Part MainPart { get; private set; }
        public string Path { get; private set; }
        public IDictionary<string, CustomProperty> CustomProperties { get; private set; }
        public List<Layer> Layers { get; private set; }

        /// <summary>A new document, shown in no window until one is created for it.</summary>
        public static Document Create()
        {
            var document = new Document();
            documents.Add(document);
            return document;
        }

        /// <summary>The document of this run saved at that path (the file format is not rebuilt).</summary>
        public static Document Load(string path)
        {
            var document = documents.LastOrDefault(d => d.Path == path);
            if (document == null)
                throw new FileNotFoundException("No document of this session has that path.", path);
            return document;
        }

        public void SaveAs(string path)
        {
            // Only the path is recorded and no file is written, unlike SpaceClaim, which saves the
            // document to that file; Load can then find it only within the same run.
            Path = path;
        }

        public Layer GetLayer(string name)
        {
            return Layers.FirstOrDefault(l => l.Name == name);
        }
    }

    public class CustomProperty
    {
        public string Name { get; private set; }
        public object Value { get; set; }

        public static CustomProperty Create(Document document, string name, object value)
        {
            var property = new CustomProperty { Name = name, Value = value };
            document.CustomProperties[name] = property;
            return property;
        }
    }

    public class Layer
    {
        public string Name { get; private set; }
        public Color Color { get; private set; }

        public static Layer Create(Document document, string name, Color color)
        {
            var layer = new Layer { Name = name, Color = color };
            document.Layers.Add(layer);
            return layer;
        }
    }

    public interface IDesignCurveParent : IDocObject { }

    public interface IDatumPlane : IDocObject { }

    public class Part : DocObject, IDesignCurveParent
    {
        internal Part(Document document) : base(null)
        {
            Document = document;
        }

        public Document Document { get; private set; }
        public SheetMetalAspect SheetMetal { get; internal set; }
        public ICollection<DatumPlane> DatumPlanes { get { return GetChildren<DatumPlane>(); } }
        public ICollection<DesignBody> Bodies { get { return GetChildren<DesignBody>(); } }
        public ICollection<DesignCurve> Curves { get { return GetChildren<DesignCurve>(); } }
    }

    public class DatumPlane : DocObject, IDatumPlane, IDesignCurveParent
    {
        DatumPlane(Part parent) : base(parent) { }

        public string Name { get; private set; }
        public Plane Plane { get; private set; }
        public ICollection<DesignCurve> Curves { get { return GetChildren<DesignCurve>(); } }

        public static DatumPlane Create(Part parent, string name, Plane plane)
        {
            return new DatumPlane(parent) { Name = name, Plane = plane };
        }
    }

    public interface IDesignCurve : IDocObject
    {
        IDesignCurve Master { get; }
        ITrimmedCurve Shape { get; set; }
        Color? GetColor(object context);
        void SetColor(object context, Color? color);
        void Delete();
    }

    /// <summary>An object with a colour of its own; an empty one lets its layer's colour show.</summary>
    public abstract class ColoredObject : DocObject
    {
        Color? color;

        protected ColoredObject(DocObject parent) : base(parent) { }

        public Color? GetColor(object context)
        {
            return color;
        }

        public void SetColor(object context, Color? color)
        {
            this.color = color;
        }
    }

    public class DesignCurve : ColoredObject, IDesignCurve
    {
        DesignCurve(IDesignCurveParent parent) : base((DocObject)parent) { }

        public IDesignCurve Master { get { return this; } }
        public ITrimmedCurve Shape { get; set; }
        public Layer Layer { get; set; }

        public static DesignCurve Create(IDesignCurveParent parent, ITrimmedCurve shape)
        {
            return new DesignCurve(parent) { Shape = shape };
        }
    }

    public class DesignBody : ColoredObject
    {
        DesignBody(Part parent) : base(parent) { }

        public string Name { get; private set; }

        public static DesignBody Create(Part parent, string name)
        {
            return new DesignBody(parent) { Name = name };
        }
    }

    public class DesignFace : DocObject
    {
        DesignFace(DesignBody parent) : base(parent) { }

        public static DesignFace Create(DesignBody parent)
        {
            return new DesignFace(parent);
        }
    }

    public class Note : DocObject
    {
        Note(DatumPlane parent) : base(parent) { }

        public PointUV Location { get; private set; }
        public double Height { get; private set; }
        public string Text { get; private set; }

        public static Note Create(DatumPlane parent, PointUV location, LocationPoint locationPoint, double height, string text)
        {
            // locationPoint is ignored here, so Location is always treated as the note's anchor;
            // in SpaceClaim it says which point of the note, such as its centre or a corner, sits
            // at Location.
            return new Note(parent) { Location = location, Height = height, Text = text };
        }
    }

    public class SelectionContext
    {
        public SelectionContext()
        {
            Selection = new List<IDocObject>();
        }

        public ICollection<IDocObject> Selection { get; set; }
    }

    /// <summary>Areas are kept in square metres and shown in square millimetres.</summary>
    public class AreaUnit
    {
        public string Format(double area)
        {
            return (area * 1e6).ToString("0.######", CultureInfo.CurrentCulture) + " mm²";
        }
    }

    /// <summary>Lengths are kept in metres and shown in millimetres.</summary>
    public class LengthUnit
    {
        public string Format(double length)
        {
            return (length * 1000).ToString("0.######", CultureInfo.CurrentCulture) + " mm";
        }

        public bool TryParse(string text, out double length)
        {
            text = text.Trim();
            if (text.EndsWith("mm"))
                text = text.Substring(0, text.Length - 2);
            bool parsed = double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out length);
            length /= 1000;
            return parsed;
        }
    }

    public class WindowUnits
    {
        public WindowUnits()
        {
            Length = new LengthUnit();
            Area = new AreaUnit();
        }

        public LengthUnit Length { get; private set; }
        public AreaUnit Area { get; private set; }
    }

    public class Window
    {
        static readonly List<Window> windows = new List<Window>();

        Window(Document document)
        {
            Document = document;
            ActiveContext = new SelectionContext();
            Units = new WindowUnits();
        }

        /// <summary>The window shown last; null when none is open.</summary>
        public static Window ActiveWindow { get { return windows.LastOrDefault(); } }

        public Document Document { get; private set; }
        public SelectionContext ActiveContext { get; private set; }
        public WindowUnits Units { get; private set; }
        public IDocObject Scene { get { return Document.MainPart; } }
        public Tool ActiveTool { get; private set; }
        public InteractionMode InteractionMode { get; set; }
        public ViewProjection Projection { get; private set; }

        /// <summary>A new window showing the scene's document; it becomes the active one.</summary>
        public static Window Create(Part scene)
        {
            var window = new Window(scene.Document);
            windows.Add(window);
            return window;
        }

        /// <summary>Closes the window; the one shown before it becomes active again.</summary>
        public void Close()
        {
            windows.Remove(this);
        }

        public void SetTool(Tool tool)
        {
            ActiveTool = tool;
            InteractionMode = tool.InteractionMode;
            tool.OnInitialize();
        }

        /// <summary>What the user picks goes through the active tool before it is selected.</summary>
        public void Pick(IDocObject docObject)
        {
            if (ActiveTool != null)
                docObject = ActiveTool.AdjustSelection(docObject);
            if (docObject != null)
                ActiveContext.Selection = ActiveContext.Selection.Concat(new[] { docObject }).ToList();
        }

        public void SetProjection(ViewProjection projection, bool zoomExtents, bool animate)
        {
            // Only the projection is stored; zoomExtents and animate are ignored, whereas
            // SpaceClaim also zooms the view to fit and animates the change when asked.
            Projection = projection;
        }

        /// <summary>Writes the shown document's curves and notes as an ASCII DXF in millimetres.</summary>
        public void Export(WindowExportFormat format, string path)
        {
            var dxf = new StringBuilder();
            Action<int, object> add = (code, value) => dxf.AppendFormat(CultureInfo.InvariantCulture, "{0}\n{1}\n", code, value);
            add(999, "WindowExportFormat " + format);
            add(0, "SECTION");
            add(2, "ENTITIES");
            foreach (var obj in Document.MainPart.Descendants())
            {
                var curve = obj as DesignCurve;
                var note = obj as Note;
                if (curve != null)
                    WriteCurve(add, curve);
                if (note != null)
                {
                    var plane = ((DatumPlane)note.Parent).Plane.Frame;
                    var at = plane.Origin + note.Location.U * plane.DirX.UnitVector + note.Location.V * plane.DirY.UnitVector;
                    add(0, "MTEXT");
                    add(8, "0");
                    WritePoint(add, 10, at);
                    add(40, note.Height * 1000);
                    add(1, note.Text.Replace("\r\n", "\\P"));
                }
            }
            add(0, "ENDSEC");
            add(0, "EOF");
            File.WriteAllText(path, dxf.ToString(), Encoding.UTF8);
        }

        static void WriteCurve(Action<int, object> add, DesignCurve curve)
        {
            var shape = curve.Shape;
            var circle = shape.Geometry as Circle;
            string layer = curve.Layer == null ? "0" : curve.Layer.Name;
            if (circle == null)
            {
                add(0, "LINE");
                add(8, layer);
                WritePoint(add, 10, shape.StartPoint);
                WritePoint(add, 11, shape.EndPoint);
                return;
            }
            bool full = Math.Abs(shape.Bounds.Span - 2 * Math.PI) < 1e-9;
            add(0, full ? "CIRCLE" : "ARC");
            add(8, layer);
            WritePoint(add, 10, circle.Frame.Origin);
            add(40, circle.Radius * 1000);
            if (full)
                return;
            // DXF arcs turn anticlockwise about +Z: an arc about -Z runs from its end to its start.
            bool up = circle.Frame.DirZ.UnitVector.Z > 0;
            add(50, Angle(circle, up ? shape.StartPoint : shape.EndPoint));
            add(51, Angle(circle, up ? shape.EndPoint : shape.StartPoint));
        }

        static double Angle(Circle circle, Point point)
        {
            var v = point - circle.Frame.Origin;
            double degrees = Math.Atan2(v.Y, v.X) * 180 / Math.PI;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        static void WritePoint(Action<int, object> add, int code, Point point)
        {
            add(code, point.X * 1000);
            add(code + 10, point.Y * 1000);
            add(code + 20, point.Z * 1000);
        }
    }

    public interface ICylindricalBend : IDocObject
    {
        double InnerRadius { get; }
    }

    public class CylindricalBend : DocObject, ICylindricalBend
    {
        CylindricalBend(Part parent) : base(parent) { }

        public double InnerRadius { get; private set; }

        public static CylindricalBend Create(Part parent, double innerRadius)
        {
            return new CylindricalBend(parent) { InnerRadius = innerRadius };
        }
    }

    public class SheetMetalAspect
    {
        SheetMetalAspect(Part part, double thickness)
        {
            Part = part;
            Thickness = thickness;
        }

        public Part Part { get; private set; }
        public double Thickness { get; private set; }
        public ICollection<SheetMetalForm> Forms { get { return Part.GetChildren<SheetMetalForm>(); } }

        public static SheetMetalAspect Create(Part part, double thickness)
        {
            return part.SheetMetal = new SheetMetalAspect(part, thickness);
        }
    }

    public interface ISheetMetalForm : IDocObject { }

    /// <summary>A form on a face of a sheet-metal part; it is a child of that part.</summary>
    public abstract class SheetMetalForm : DocObject, ISheetMetalForm
    {
        protected SheetMetalForm(DesignFace substrate, Profile profile) : base(substrate.GetAncestor<Part>())
        {
            Substrate = substrate;
            Profile = profile;
        }

        public DesignFace Substrate { get; private set; }
        public Profile Profile { get; private set; }

        /// <summary>The same form on another face, its profile moved to the frame.</summary>
        public abstract SheetMetalForm Copy(DesignFace substrate, Frame frame);
    }

    public class ExtrusionForm : SheetMetalForm
    {
        ExtrusionForm(DesignFace substrate, Profile profile, double depth) : base(substrate, profile)
        {
            Depth = depth;
        }

        public double Depth { get; private set; }

        public static ExtrusionForm Create(DesignFace substrate, Profile profile, double depth)
        {
            return new ExtrusionForm(substrate, profile, depth);
        }

        public override SheetMetalForm Copy(DesignFace substrate, Frame frame)
        {
            return new ExtrusionForm(substrate, Profile.MoveTo(frame), Depth);
        }
    }
}
