/*
 * Shows, as a read-only value under Geometry, the area enclosed by a design curve whose geometry
 * is a circle.
 */
using System.Diagnostics;
using SpaceClaim.Api.V22.Geometry;
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  class AreaProperty : ReadOnlyPropertyDisplay
  {
    public AreaProperty() : base("Geometry", "Area") { }
    
    public override string GetValue(IDocObject obj)
    {
      Debug.Assert(obj != null);

      var designCurve = obj as IDesignCurve;
      if (designCurve != null)
      {
        var circle = designCurve.Shape.GetGeometry<Circle>();
        if (circle != null)
        {
          // Only the underlying radius is read, so an arc reports its full circle's area: a radius
          // of 0.01 gives about 0.000314, formatted in the window's area units.
          var area = System.Math.PI * circle.Radius * circle.Radius;
          return Window.ActiveWindow.Units.Area.Format(area);
        }
      }

      // Any other object, or a curve whose geometry is not a circle, gets null instead of a value.
      return null;
    }
  }
}
