/*
 * Drives the add-in's options page, cut-bend command, selection results, property displays,
 * sheet-metal form handlers, file filters and scene-graph options dialog through the host API.
 * Most tests call Host.Load first to get a new document window, then act and assert on what the
 * host returns. Dialogs are filled through controls found by name with Control and committed with
 * PressOk inside Host.WithOpenForm. Settings.Default keeps its values between tests, so each test
 * first sets the values it relies on.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Examples;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using Xunit;
using Application = SpaceClaim.Api.V22.Application;
using Path = System.IO.Path;
using Point = SpaceClaim.Api.V22.Geometry.Point;

namespace Sheet2D_v25r1.Tests
{
    public class HostJobTests
    {
        /// <summary>
        /// Finds the one control with this name anywhere in the form's tree; Single throws when
        /// there is none or more than one, and the cast throws on a wrong type.
        /// </summary>
        static T Control<T>(Form form, string name) where T : Control
        {
            return (T)Host.AllControls(form).Single(c => c.Name == name);
        }

        static void PressOk(Form dialog)
        {
            // Clicking OK closes the dialog itself, so WithOpenForm does not close it a second
            // time.
            Host.AllControls(dialog).OfType<Button>().Single(b => b.Text == "OK").PerformClick();
        }

        [Fact]
        public void Options_page_saves_what_is_chosen_and_shows_it_again()
        {
            Host.Load();
            var page = Application.OptionsPages.OfType<ExportOptionsPage>().Last();
            // The page starts in dialog mode with the unfolded layer off, so both the folder box
            // and the cut colour combo must begin disabled.
            Settings.Default.radioButtonSaveAs = true;
            Settings.Default.radioButtonPathFolder = false;
            Settings.Default.calque_deplie = false;
            Settings.Default.comboBoxCutBendLength = Resources.Length;
            Settings.Default.textBoxCutBendLength = "10";

            Host.WithOpenForm(() => Application.ShowOptionsPage(page), dialog =>
            {
                var folder = Control<TextBox>(dialog, "TextBoxPathFolder");
                var cutColour = Control<ComboBox>(dialog, "LayerCutcomboBox");
                Assert.False(folder.Enabled);
                Assert.False(cutColour.Enabled);
                // Enabling follows the controls at once: checking folder mode enables the folder
                // box, and checking CB_calque_deplie enables the cut colour combo.
                Control<RadioButton>(dialog, "radioButtonPathFolder").Checked = true;
                Assert.True(folder.Enabled);
                folder.Text = "/tmp/dxf";
                Control<CheckBox>(dialog, "CB_calque_deplie").Checked = true;
                Assert.True(cutColour.Enabled);
                // Index 0 of the cut colour list and index 1 of the layer list are saved as Black
                // and Red, as the asserts after OK show.
                cutColour.SelectedIndex = 0;
                Control<ComboBox>(dialog, "LayercomboBox").SelectedIndex = 1;
                Control<ComboBox>(dialog, "comboBoxCutBendLength").SelectedItem = Resources.Ratio;
                Control<TextBox>(dialog, "textBoxCutBendLength").Text = "0.2";
                PressOk(dialog);
                return dialog;
            });

            Assert.True(Settings.Default.radioButtonPathFolder);
            Assert.False(Settings.Default.radioButtonSaveAs);
            Assert.Equal("/tmp/dxf", Settings.Default.TextBoxPathFolder);
            Assert.Equal("Red", Settings.Default.LayerColorMarquage);
            Assert.Equal("Black", Settings.Default.LayerColorCut);
            Assert.Equal(Resources.Ratio, Settings.Default.comboBoxCutBendLength);

            // Reopening shows the saved values; read leaves the form open, so WithOpenForm closes
            // it without OK and nothing is saved again.
            var shown = Host.WithOpenForm(() => Application.ShowOptionsPage(page), dialog => new[]
            {
                Control<TextBox>(dialog, "TextBoxPathFolder").Text, Control<ComboBox>(dialog, "comboBoxCutBendLength").Text,
                Control<TextBox>(dialog, "textBoxCutBendLength").Text, Control<ComboBox>(dialog, "LayercomboBox").Text,
                Control<TextBox>(dialog, "TextBoxPathFolder").Enabled.ToString()
            });
            // The folder box stays enabled because folder mode was saved.
            Assert.Equal(new[] { "/tmp/dxf", Resources.Ratio, "0.2", "Red", "True" }, shown);
        }

        [Fact]
        public void Cut_bend_extremity_still_works_after_the_options_page_is_saved_untouched()
        {
            Host.Load();
            Settings.Default.comboBoxCutBendLength = Resources.Length;
            Settings.Default.textBoxCutBendLength = "10";
            Settings.Default.LayerColorMarquage = "Blue";
            // Pressing OK without touching anything must save the page and leave the cut-bend
            // length settings set just above still usable.
            Host.WithOpenForm(() => Application.ShowOptionsPage(Application.OptionsPages.Last()), dialog =>
            {
                PressOk(dialog);
                return dialog;
            });
            var part = Window.ActiveWindow.Document.MainPart;
            var curve = DesignCurve.Create(part, CurveSegment.Create(Point.Origin, Point.Create(0.1, 0, 0)));
            Window.ActiveWindow.ActiveContext.Selection = new IDocObject[] { curve };

            Command.Execute(CutBendExtremityCapsule.CommandName);

            // Length mode with 10 adds one 0.01 curve at each end of the 0.1 line; rounding to
            // nine places absorbs floating error.
            Assert.Equal(new[] { 0.01, 0.01 }, part.Curves.Where(c => c != curve).Select(c => Math.Round(c.Shape.Length, 9)));
        }

        [Fact]
        public void Bend_selection_offers_the_bends_of_the_same_parent_up_to_the_picked_radius()
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            // Radii of 1, 2 and 3 mm in this part, plus a 1 mm bend in another document that must
            // not be offered.
            var bends = new[] { 0.001, 0.002, 0.003 }.Select(r => CylindricalBend.Create(part, r)).ToList();
            var other = Document.Create();
            CylindricalBend.Create(other.MainPart, 0.001);

            // Results are asked for the 2 mm bend, so the 3 mm bend is above the limit and left
            // out.
            var result = Application.GetSelectionResults(bends[1]).Single();

            Assert.Equal("Bends smaller than or equal to 2 mm", result.Text);
            Assert.Equal(bends.Take(2), result.Objects);
        }

        /// <summary>
        /// A form of another type on the same face, showing that form selection filters by type;
        /// Copy makes a new one on the given substrate and ignores the frame.
        /// </summary>
        class OtherForm : SheetMetalForm
        {
            public OtherForm(DesignFace substrate) : base(substrate, null) { }

            public override SheetMetalForm Copy(DesignFace substrate, Frame frame)
            {
                return new OtherForm(substrate);
            }
        }

        /// <summary>
        /// Gives the document's main part a sheet-metal aspect of this thickness and returns a face
        /// on a new body, for forms to be created on.
        /// </summary>
        static DesignFace SheetMetalFace(Document document, double thickness)
        {
            SheetMetalAspect.Create(document.MainPart, thickness);
            return DesignFace.Create(DesignBody.Create(document.MainPart, "Sheet"));
        }

        [Fact]
        public void Form_selection_offers_the_forms_of_the_picked_type_under_its_parent()
        {
            Host.Load();
            var face = SheetMetalFace(Window.ActiveWindow.Document, 0.001);
            var star = Application.SheetMetalFormHandlers.OfType<StarFormHandler>().Last();
            var profile = star.CreatePreview().Profile;
            var first = star.CreateForm(face, profile);
            new OtherForm(face);
            var second = star.CreateForm(face, profile);
            // A star form on another document's face is left out, since only forms under the
            // picked form's parent are offered.
            star.CreateForm(SheetMetalFace(Document.Create(), 0.001), profile);

            var result = Application.GetSelectionResults(second).Single();

            Assert.Equal("All forms of same type", result.Text);
            // Only the two star forms on this face are offered, in creation order; the other type
            // is skipped.
            Assert.Equal(new IDocObject[] { first, second }, result.Objects);
        }

        [Fact]
        public void Diameter_and_area_of_a_circle_are_shown_and_the_diameter_edited()
        {
            Host.Load();
            var part = Window.ActiveWindow.Document.MainPart;
            var frame = Frame.Create(Point.Create(0.01, 0.02, 0), Direction.DirX, Direction.DirY);
            var circle = DesignCurve.Create(part, CurveSegment.Create(Circle.Create(frame, 0.005)));
            var line = DesignCurve.Create(part, CurveSegment.Create(Point.Origin, Point.Create(0.1, 0, 0)));
            var diameter = Application.PropertyDisplays.OfType<DiameterProperty>().Last();
            var area = Application.PropertyDisplays.OfType<AreaProperty>().Last();

            // Radius 0.005 shows as a 10 mm diameter, and the area, π times 0.005 squared, is
            // formatted with the window's area units; a line has neither value.
            Assert.Equal("10 mm", diameter.GetValue(circle));
            Assert.Equal(Window.ActiveWindow.Units.Area.Format(Math.PI * 0.005 * 0.005), area.GetValue(circle));
            Assert.Null(diameter.GetValue(line));
            Assert.Null(area.GetValue(line));

            // Entered text is a diameter in millimetres: 20 gives radius 0.01, and the circle
            // keeps the same frame object.
            Assert.True(diameter.SetValue(circle, "20"));
            var rebuilt = (Circle)circle.Shape.Geometry;
            Assert.Equal(0.01, rebuilt.Radius, 12);
            Assert.Same(frame, rebuilt.Frame);

            // An arc keeps its ends' angles.
            var arc = DesignCurve.Create(part, CurveSegment.Create(Circle.Create(frame, 0.005), Interval.Create(0, Math.PI / 2)));
            Assert.True(diameter.SetValue(arc, "20"));
            Assert.Equal(Math.PI / 2, arc.Shape.Bounds.End, 12);
        }

        /// <summary>
        /// abc does not parse and 0 is not a positive length; both are refused and the curve keeps
        /// its exact shape object.
        /// </summary>
        [Theory]
        [InlineData("abc")]
        [InlineData("0")]
        public void A_diameter_that_is_not_a_positive_length_is_refused(string text)
        {
            Host.Load();
            var shape = CurveSegment.Create(Circle.Create(Frame.World, 0.005));
            var circle = DesignCurve.Create(Window.ActiveWindow.Document.MainPart, shape);

            Assert.False(Application.PropertyDisplays.OfType<DiameterProperty>().Last().SetValue(circle, text));
            Assert.Same(shape, circle.Shape);
        }

        [Fact]
        public void Star_form_previews_a_six_point_star_and_extrudes_twice_the_sheet_thickness()
        {
            Host.Load();
            var star = Application.SheetMetalFormHandlers.OfType<StarFormHandler>().Last();

            var preview = star.CreatePreview();
            // A sheet thickness of 0.0015 gives an extrusion depth of 0.003, twice the thickness.
            var form = star.CreateForm(SheetMetalFace(Window.ActiveWindow.Document, 0.0015), preview.Profile);

            Assert.Equal("Star Form", preview.Name);
            Assert.Equal(6, ((StarProfile)preview.Profile).PointCount);
            Assert.Equal(0.003, ((ExtrusionForm)form).Depth, 12);
        }

        [Fact]
        public void Template_form_copies_the_first_form_of_the_picked_template()
        {
            Host.Load();
            var template = Document.Create();
            // A five-point star extruded 0.002 deep is the template's first form; the template is
            // saved to a temporary file for the open dialog.
            var star = new StarProfile(Plane.PlaneXY, 5, 0.002, 0.004, new PointUV(), 0);
            var original = ExtrusionForm.Create(SheetMetalFace(template, 0.001), star, 0.002);
            string path = Path.Combine(Path.GetTempPath(), "louver-" + Guid.NewGuid().ToString("N") + ".scdoc");
            File.WriteAllText(path, "");
            template.SaveAs(path);
            var handler = Application.SheetMetalFormHandlers.OfType<TemplateFormHandler>().Last();

            SheetMetalFormPreview preview = null;
            // CreatePreview asks for the template through an open dialog; typing the path and
            // clicking Open closes it, and preview is assigned once CreatePreview returns.
            Host.WithOpenForm(() => preview = handler.CreatePreview(), dialog =>
            {
                Host.FileNameBox(dialog).Text = path;
                Host.AllControls(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                return dialog;
            });
            // The template file is deleted before CreateForm, so the copy comes from what the
            // preview already holds, its profile being the very star object.
            File.Delete(path);

            Assert.Equal(Path.GetFileNameWithoutExtension(path), preview.Name);
            Assert.Same(star, preview.Profile);
            var copy = (ExtrusionForm)handler.CreateForm(SheetMetalFace(Window.ActiveWindow.Document, 0.001), preview.Profile);
            Assert.Equal(original.Depth, copy.Depth);
            Assert.Equal(5, ((StarProfile)copy.Profile).PointCount);
        }

        [Fact]
        public void File_handlers_offer_banana_files_to_the_open_and_save_dialogs()
        {
            Host.Load();

            Assert.Contains("Banana Files (*.ban)|*.ban", Application.GetFileFilter(Application.FileOpenHandlers));
            Assert.Contains("Banana Files (*.ban)|*.ban", Application.GetFileFilter(Application.FileSaveHandlers));
        }

        [Fact]
        public void Scene_graph_options_follow_their_boxes()
        {
            // The dialog is disposed by the using block after its properties are read back.
            using (var options = new SceneGraphOptions())
            {
                Host.WithOpenForm(() => options.ShowDialog(), dialog =>
                {
                    Control<CheckBox>(dialog, "showFacesCheckBox").Checked = false;
                    Control<CheckBox>(dialog, "showNotesCheckBox").Checked = true;
                    PressOk(dialog);
                    return dialog;
                });

                // The unticked faces box and the ticked notes box are reported; ShowEdges and
                // UseInstances are read back as the dialog left them.
                Assert.False(options.ShowFaces);
                Assert.True(options.ShowNotes);
                Assert.True(options.ShowEdges);
                Assert.False(options.UseInstances);
            }
        }
    }
}
