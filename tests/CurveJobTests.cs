using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Examples;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Geometry;
using Xunit;
using Point = SpaceClaim.Api.V22.Geometry.Point;

namespace Sheet2D_v25r1.Tests
{
    public class CurveJobTests
    {
        /// <summary>
        /// The point lies on z = 0, the plane that PlaneXY spans, so lines built with it lie on the
        /// datum planes made from PlaneXY.
        /// </summary>
        static Point P(double x, double y)
        {
            return Point.Create(x, y, 0);
        }

        static DesignCurve Line(IDesignCurveParent parent, Point a, Point b)
        {
            return DesignCurve.Create(parent, CurveSegment.Create(a, b));
        }

        static void AssertNear(Point expected, Point actual)
        {
            Assert.True((expected - actual).Magnitude < 1e-9, "expected " + expected + ", got " + actual);
        }

        /// <summary>
        /// The type is checked as well as the ends, so an arc with the same end points fails.
        /// </summary>
        static void AssertLine(DesignCurve curve, Point start, Point end)
        {
            Assert.IsType<SpaceClaim.Api.V22.Geometry.Line>(curve.Shape.Geometry);
            AssertNear(start, curve.Shape.StartPoint);
            AssertNear(end, curve.Shape.EndPoint);
        }

        /// <summary>
        /// Replaces the whole selection, so each call starts from exactly the given objects,
        /// without going through picking.
        /// </summary>
        static void Select(params IDocObject[] objects)
        {
            Window.ActiveWindow.ActiveContext.Selection = objects.ToList();
        }

        [Fact]
        public void Circular_corner_sets_the_curve_picking_tool()
        {
            Host.Load();
            var window = Window.ActiveWindow;
            Command.Execute(CircularCornerCapsule.CommandName);

            // The tool left active by the command is expected to carry the corner's status text,
            // options and a single guide button.
            var tool = window.ActiveTool;
            Assert.Equal(Resources.CircularCornerStatusText, tool.StatusText);
            // The options XML must hold an element whose id is the diameter command's name, the
            // command whose Text the corner test sets.
            Assert.Contains("Sheet2D_v25r1.CircularCornerDiameter",
                XDocument.Parse(tool.OptionsXml).Descendants().Select(e => (string)e.Attribute("id")));
            Assert.Equal(CircularCornerValidateCapsule.CommandName, tool.ToolGuideLayout.Buttons.Single().Name);

            var part = window.Document.MainPart;
            var curve = Line(part, P(0, 0), P(1, 0));
            // The body is picked before the curve, yet only the curve is expected to remain
            // selected.
            window.Pick(DesignBody.Create(part, "Body"));
            window.Pick(curve);
            Assert.Equal(new IDocObject[] { curve }, window.ActiveContext.Selection);
        }

        [Fact]
        public void Circular_corner_validate_is_enabled_by_two_selected_curves()
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            var validate = Command.GetCommand(CircularCornerValidateCapsule.CommandName);

            // A body with one line leaves the command disabled, and two lines enable it; Update is
            // called after each change, before IsEnabled is read.
            Select(DesignBody.Create(part, "Body"), Line(part, P(0, 0), P(1, 0)));
            validate.Update();
            Assert.False(validate.IsEnabled);

            Select(Line(part, P(0, 0), P(1, 0)), Line(part, P(0, 0), P(0, 1)));
            validate.Update();
            Assert.True(validate.IsEnabled);
        }

        [Theory]
        [InlineData("5", 0.0, 0.0, 0.05, true)]
        [InlineData("4", 0.01, 0.02, 0.03, false)]
        public void Circular_corner_validate_rounds_the_corner_of_two_lines(string diameter, double x, double y, double length, bool onPlane)
        {
            Host.Load();
            var window = Window.ActiveWindow;
            var part = window.Document.MainPart;
            // Without a datum plane, the corner is drawn in the main part.
            var plane = onPlane ? (IDesignCurveParent)DatumPlane.Create(part, "Plate", Plane.PlaneXY) : part;
            var first = Line(plane, P(x + length, y), P(x, y));
            var second = Line(plane, P(x, y), P(x, y + length));
            first.SetColor(null, Color.Green);
            Select(first, second);
            Command.GetCommand("Sheet2D_v25r1.CircularCornerDiameter").Text = diameter;

            Command.Execute(CircularCornerValidateCapsule.CommandName);

            // Worked: "5" gives 5 / 2000 = 0.0025 m, half the value scaled down by 1000; "4" gives
            // 0.002 m.
            double radius = double.Parse(diameter) / 2000;
            var curves = plane.GetChildren<DesignCurve>().ToList();
            // The arc comes first among the plane's children, followed by the shortened first and
            // second lines.
            Assert.Equal(3, curves.Count);
            var arc = curves[0].Shape;
            var circle = Assert.IsType<Circle>(arc.Geometry);
            Assert.Equal(radius, circle.Radius, 12);
            AssertNear(P(x, y), circle.Frame.Origin);
            AssertNear(P(x + radius, y), arc.StartPoint);
            AssertNear(P(x, y + radius), arc.EndPoint);
            // This is three quarters of the circle: for r = 0.0025 the length is 1.5 * pi *
            // 0.0025, about 0.011781. The arc therefore goes the long way between the two tangent
            // points, not through the quarter turn between them.
            Assert.Equal(1.5 * Math.PI * radius, arc.Length, 12);
            // Each line keeps its far end and now stops one radius from the corner; in the second
            // row the first line runs from (0.04, 0.02) to (0.012, 0.02).
            AssertLine(curves[1], P(x + length, y), P(x + radius, y));
            AssertLine(curves[2], P(x, y + length), P(x, y + radius));
            // The green set on the first line alone is expected on all three resulting curves.
            Assert.All(curves, c => Assert.Equal(Color.Green, c.GetColor(null)));
            Assert.Equal(Resources.CircularCornerStatusText, window.ActiveTool.StatusText);
        }

        [Fact]
        public void Cut_and_marking_layers_take_the_selected_curves_in_the_colour_the_settings_name()
        {
            Host.Load();
            var document = Window.ActiveWindow.Document;
            var curve = Line(document.MainPart, P(0, 0), P(1, 0));
            curve.SetColor(null, Color.Red);
            Settings.Default.LayerColorCut = "Rosso";
            Settings.Default.LayerColorMarquage = "Blue";

            // What is not a curve is passed over.
            Select(DesignBody.Create(document.MainPart, "Body"), curve);
            // The curve is expected to join a red cut layer with its own colour cleared, so its
            // look comes from the layer.
            Command.Execute(MoveToCutLayerCapsule.CommandName);
            var cut = document.GetLayer(Resources.CalqueDecoupeText);
            Assert.Equal(Color.Red, cut.Color);
            Assert.Same(cut, curve.Layer);
            Assert.Null(curve.GetColor(null));

            Command.Execute(MoveToMarquageLayerCapsule.CommandName);
            Assert.Equal(Color.Blue, document.GetLayer("Marquage").Color);
            Assert.Equal("Marquage", curve.Layer.Name);

            // A layer that is there already is reused, whatever the colour setting says.
            Settings.Default.LayerColorCut = "Noir";
            Command.Execute(MoveToCutLayerCapsule.CommandName);
            Assert.Same(cut, curve.Layer);
            // Only the cut and marking layers exist; the third run adds none.
            Assert.Equal(2, document.Layers.Count);
        }

        [Fact]
        public void An_unknown_colour_name_creates_no_layer_and_leaves_the_curves()
        {
            Host.Load();
            var document = Window.ActiveWindow.Document;
            var curve = Line(document.MainPart, P(0, 0), P(1, 0));
            curve.SetColor(null, Color.Red);
            // With this name the marking command is expected to create no layer and to leave the
            // curve's layer and red colour as they were.
            Settings.Default.LayerColorMarquage = "Noir";
            Select(curve);

            Command.Execute(MoveToMarquageLayerCapsule.CommandName);

            Assert.Empty(document.Layers);
            Assert.Null(curve.Layer);
            Assert.Equal(Color.Red, curve.GetColor(null));
        }

        [Theory]
        [InlineData("Length", "10")]
        [InlineData("Ratio", "0.1")]
        public void Cut_bend_extremity_marks_a_segment_at_each_end(string type, string value)
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            var curve = Line(part, P(0, 0), P(0.1, 0));
            // The combo box gets the resource text for Length or Ratio, not the word from
            // InlineData.
            Settings.Default.comboBoxCutBendLength = type == "Length" ? Resources.Length : Resources.Ratio;
            Settings.Default.textBoxCutBendLength = value;
            Settings.Default.LayerColorMarquage = "Vert";
            // What is not a curve is passed over.
            Select(DesignBody.Create(part, "Body"), curve);

            Command.Execute(CutBendExtremityCapsule.CommandName);

            // Worked: both rows mark 0.01 m at each end of the 0.1 m line. As a length, "10" gives
            // 10 / 1000 = 0.01; as a ratio, "0.1" gives 0.1 * 0.1 = 0.01.
            var segments = part.Curves.Where(c => c != curve).ToList();
            Assert.Equal(2, segments.Count);
            AssertLine(segments[0], P(0, 0), P(0.01, 0));
            // The second mark runs from the far end inward.
            AssertLine(segments[1], P(0.1, 0), P(0.09, 0));
            Assert.All(segments, s => Assert.Equal("Marquage", s.Layer.Name));
            Assert.Equal(Color.Green, segments[0].Layer.Color);
            // The source line itself is expected to stay off every layer.
            Assert.Null(curve.Layer);
        }

        [Theory]
        [InlineData("Length", "10", 0.1)]
        [InlineData("Ratio", "0.1", 0.05 * Math.PI)]
        public void Cut_bend_extremity_measures_an_arc_from_its_ends(string type, string value, double angle)
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            // at(a) is the point at angle a on the 0.1 m circle about the world origin.
            Func<double, Point> at = a => P(0.1 * Math.Cos(a), 0.1 * Math.Sin(a));
            // The quarter arc runs from pi / 2 to pi, so its length is 0.05 * pi m, about 0.157.
            var arc = DesignCurve.Create(part, CurveSegment.Create(Circle.Create(Frame.World, 0.1), Interval.Create(Math.PI / 2, Math.PI)));
            Settings.Default.comboBoxCutBendLength = type == "Length" ? Resources.Length : Resources.Ratio;
            Settings.Default.textBoxCutBendLength = value;
            Select(arc);

            Command.Execute(CutBendExtremityCapsule.CommandName);

            var segments = part.Curves.Where(c => c != arc).ToList();
            // Worked: "10" marks 0.01 m along the arc, an angle of 0.01 / 0.1 = 0.1 rad. Ratio 0.1
            // marks 0.1 * 0.05 * pi m, an angle of 0.05 * pi rad. Each mark is the straight chord
            // from an arc end to that point, and the second is measured back from pi.
            AssertLine(segments[0], at(Math.PI / 2), at(Math.PI / 2 + angle));
            AssertLine(segments[1], at(Math.PI), at(Math.PI - angle));
        }

        [Fact]
        public void Clear_colours_clears_the_first_datum_plane_only()
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            var first = DatumPlane.Create(part, "First", Plane.PlaneXY);
            var second = DatumPlane.Create(part, "Second", Plane.PlaneXY);
            var cleared = Line(first, P(0, 0), P(1, 0));
            var kept = Line(second, P(0, 0), P(1, 0));
            cleared.SetColor(null, Color.Red);
            kept.SetColor(null, Color.Red);

            // Both planes hold a red line, but only the first plane's line is expected to lose its
            // colour.
            Command.Execute(SuppressColorCurvesCapsule.CommandName);

            Assert.Null(cleared.GetColor(null));
            Assert.Equal(Color.Red, kept.GetColor(null));
        }

        [Fact]
        public void Clear_colours_leaves_a_part_without_datum_plane_as_it_was()
        {
            Host.Load();
            var curve = Line(Window.ActiveWindow.Document.MainPart, P(0, 0), P(1, 0));
            curve.SetColor(null, Color.Red);

            // Without a datum plane the command is expected to change nothing, not even curves of
            // the main part.
            Command.Execute(SuppressColorCurvesCapsule.CommandName);

            Assert.Equal(Color.Red, curve.GetColor(null));
        }

        [Fact]
        public void Colour_bodies_turns_the_main_part_bodies_blue()
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            var bodies = new List<DesignBody> { DesignBody.Create(part, "A"), DesignBody.Create(part, "B") };

            // The assertion is on each body's own colour, both A and B.
            Command.Execute(AddColorEdgesCapsule.CommandName);

            Assert.All(bodies, b => Assert.Equal(Color.Blue, b.GetColor(null)));
        }
    }
}
