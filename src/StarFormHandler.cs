/*
 * Provides a star-shaped sheet-metal form. The preview holds a fixed star profile on the XY plane.
 * The created form extrudes the chosen profile on the substrate by twice the part's sheet
 * thickness.
 */
using SpaceClaim.Api.V22.Geometry;
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  internal class StarFormHandler : SheetMetalFormHandler
  {
    public override SheetMetalFormPreview CreatePreview()
    {
      var profile = new StarProfile(Plane.PlaneXY, 6, 4.0 / 1000, 6.0 / 1000, new PointUV(), 0);
      return new SheetMetalFormPreview("Star Form", profile);
    }

    public override SheetMetalForm CreateForm(DesignFace substrate, Profile profile)
    {
      SheetMetalAspect aspect = substrate.GetAncestor<Part>().SheetMetal;
      // For example, a sheet thickness of 0.001 gives an extrusion depth of 0.002.
      return ExtrusionForm.Create(substrate, profile, 2 * aspect.Thickness);
    }
  }
}
