/*
 * Shows and edits the diameter of a circular design curve. Reading doubles the radius and formats
 * it in the window's length units. Writing parses the typed length, halves it and replaces the
 * curve's shape with a circle of the new radius.
 */
using System.Diagnostics;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;

namespace SpaceClaim.Api.V22.Examples
{
  class DiameterProperty : SimplePropertyDisplay
  {
    public DiameterProperty() : base("Geometry", "Diameter") { }
    
    public override string GetValue(IDocObject obj)
    {
      Debug.Assert(obj != null);

      var designCurve = obj as IDesignCurve;
      if (designCurve != null)
      {
        var circle = designCurve.Shape.GetGeometry<Circle>();
        if (circle != null)
        {
          var diameter = 2 * circle.Radius;
          return Window.ActiveWindow.Units.Length.Format(diameter);
        }
      }

      // Objects that are not design curves, and curves that are not circles, show no value.
      return null;
    }

    public override bool SetValue(IDocObject obj, string value)
    {
      Debug.Assert(obj != null);
      Debug.Assert(!string.IsNullOrEmpty(value));

      double length;
      // The text is read in the window's length units. A false return rejects the edit and leaves
      // the curve unchanged.
      if (!Window.ActiveWindow.Units.Length.TryParse(value, out length))
        return false;

      // Zero and negative diameters are refused, as judged by the modeller's length accuracy.
      if (!Accuracy.LengthIsPositive(length))
        return false;

      IDesignCurve designCurve = (IDesignCurve)obj;
      var circle = (Circle)designCurve.Shape.Geometry;
      // Example: typing 20 mm gives a length of 0.02 and a new radius of 0.01.
      var newRadius = length / 2;
      // The circle is rebuilt on the original frame and bounds, so its centre, plane and the angles
      // of an arc's ends stay in place.
      designCurve.Shape = CurveSegment.Create(Circle.Create(circle.Frame, newRadius), designCurve.Shape.Bounds);
      return true;
    }
  }
}
