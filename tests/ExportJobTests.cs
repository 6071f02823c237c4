/*
 * Runs the add-in's DXF save, multi-DXF, export and fill-corner commands in a host window and
 * checks which files appear in a temporary folder. Each test draws curves with Line or
 * PlateWithSquare, sets the shared export settings, runs a command by name and reads the written
 * DXF back through Entities. Dialogs and message boxes that a command opens are read and closed
 * through Host.WithOpenForm, so a command that blocks on a form can return. The constructor opens
 * a new document window and clears the path mode flags, which each test then sets one at a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Examples;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Geometry;
using Xunit;
using Application = SpaceClaim.Api.V22.Application;
using Path = System.IO.Path;
using Point = SpaceClaim.Api.V22.Geometry.Point;

namespace Sheet2D_v25r1.Tests
{
    public class ExportJobTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder, and
        /// Assert.Empty on it proves that a command wrote nothing.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "sheet2d-" + Guid.NewGuid().ToString("N"));

        public ExportJobTests()
        {
            Directory.CreateDirectory(folder);
            // Host.Load opens a window on a new document, so Window.ActiveWindow in each test sees
            // only the geometry that test draws.
            Host.Load();
            // Settings.Default keeps its values between tests, so all three path modes are
            // switched off here and each test turns on only the one it exercises.
            Settings.Default.radioButtonPathSpaceClaim = false;
            Settings.Default.radioButtonSaveAs = false;
            Settings.Default.radioButtonPathFolder = false;
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Draws a straight design curve at z = 0 under a part or datum plane; coordinates are in
        /// metres, so 0.1 is 100 mm.
        /// </summary>
        static DesignCurve Line(IDesignCurveParent parent, double x0, double y0, double x1, double y1)
        {
            return DesignCurve.Create(parent, CurveSegment.Create(Point.Create(x0, y0, 0), Point.Create(x1, y1, 0)));
        }

        /// <summary>
        /// Creates a datum plane named Plate on the XY plane with two sides of a 0.1 square, so its
        /// export holds two LINE entities and its name is what the save commands offer as a file
        /// name.
        /// </summary>
        static DatumPlane PlateWithSquare()
        {
            var plane = DatumPlane.Create(Window.ActiveWindow.Document.MainPart, "Plate", Plane.PlaneXY);
            Line(plane, 0, 0, 0.1, 0);
            Line(plane, 0.1, 0, 0.1, 0.1);
            return plane;
        }

        /// <summary>
        /// Keeps, in file order, only the lines that equal an entity keyword exactly, dropping
        /// group codes and values; a contour with its note gives LINE, LINE, MTEXT.
        /// </summary>
        static string[] Entities(string path)
        {
            return File.ReadAllLines(path).Where(l => l == "LINE" || l == "ARC" || l == "CIRCLE" || l == "MTEXT").ToArray();
        }

        [Fact]
        public void Save_as_DXF_writes_to_the_document_path_property_and_nothing_without_it()
        {
            PlateWithSquare();
            Settings.Default.radioButtonPathSpaceClaim = true;
            Command.Execute(SaveAsDXFCapsule.CommandName);
            // In document-path mode with no pathDXF property on the document there is no target,
            // so the folder stays empty.
            Assert.Empty(Directory.GetFiles(folder));

            string path = Path.Combine(folder, "part.dxf");
            // The pathDXF custom property holds the full output path, so the second run writes
            // part.dxf there.
            CustomProperty.Create(Window.ActiveWindow.Document, "pathDXF", path);
            Command.Execute(SaveAsDXFCapsule.CommandName);
            Assert.Equal(new[] { "LINE", "LINE" }, Entities(path));
        }

        [Fact]
        public void Save_as_DXF_asks_with_its_dialog_and_a_replay_with_stored_data_does_not()
        {
            PlateWithSquare();
            Settings.Default.radioButtonSaveAs = true;
            string chosen = Path.Combine(folder, "chosen.dxf");

            // The read delegate returns the name prefilled in the dialog before replacing it;
            // clicking Save closes the dialog, so WithOpenForm does not close it again.
            string offered = Host.WithOpenForm(() => Command.Execute(SaveAsDXFCapsule.CommandName), dialog =>
            {
                var name = Host.FileNameBox(dialog);
                string prefilled = name.Text;
                name.Text = chosen;
                Host.AllControls(dialog).OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                return prefilled;
            });
            Assert.Equal("Plate", offered);
            Assert.True(File.Exists(chosen));

            string replayed = Path.Combine(folder, "replayed.dxf");
            // Replay data is the string form of an ExportData that holds format and path;
            // replaying it must export without any form, so WithOpenForm returns null.
            var data = new ExportData(WindowExportFormat.AutoCadDxf, replayed).ToString();
            Assert.Null(Host.WithOpenForm(() => Command.GetCommand(SaveAsDXFCapsule.CommandName).Replay(data), f => f));
            Assert.Equal(new[] { "LINE", "LINE" }, Entities(replayed));
        }

        [Fact]
        public void Save_as_DXF_cancelled_writes_nothing()
        {
            PlateWithSquare();
            Settings.Default.radioButtonSaveAs = true;
            Settings.Default.radioButtonPathFolder = true;
            Settings.Default.TextBoxPathFolder = folder;

            // With both dialog and folder modes on, the dialog still opens; read returns the form
            // while it is visible, so WithOpenForm closes it, which acts as a cancel.
            Assert.NotNull(Host.WithOpenForm(() => Command.Execute(SaveAsDXFCapsule.CommandName), f => f));

            Assert.Empty(Directory.GetFiles(folder));
        }

        [Fact]
        public void Save_as_DXF_writes_to_the_folder_setting_and_the_first_plane_name()
        {
            PlateWithSquare();
            Settings.Default.radioButtonPathFolder = true;
            Settings.Default.TextBoxPathFolder = folder;

            Command.Execute(SaveAsDXFCapsule.CommandName);

            // Folder mode names the file after the first datum plane and adds no extension, hence
            // the path ends in Plate.
            Assert.Equal(new[] { "LINE", "LINE" }, Entities(folder + "/Plate"));
        }

        [Fact]
        public void Save_as_DXF_without_a_datum_plane_offers_no_name_and_writes_nothing_to_the_folder()
        {
            // The curve sits directly in the main part, so there is no datum plane to name the
            // file: folder mode writes nothing, and dialog mode prefills an empty name.
            Line(Window.ActiveWindow.Document.MainPart, 0, 0, 0.1, 0);
            Settings.Default.radioButtonPathFolder = true;
            Settings.Default.TextBoxPathFolder = folder;
            Command.Execute(SaveAsDXFCapsule.CommandName);
            Assert.Empty(Directory.GetFiles(folder));

            Settings.Default.radioButtonPathFolder = false;
            Settings.Default.radioButtonSaveAs = true;
            Assert.Equal("", Host.WithOpenForm(() => Command.Execute(SaveAsDXFCapsule.CommandName), dialog => Host.FileNameBox(dialog).Text));
        }

        [Fact]
        public void Multi_DXF_sets_its_tool()
        {
            var window = Window.ActiveWindow;
            Command.Execute(MultiDXFCapsule.CommandName);

            var tool = window.ActiveTool;
            // Ids come from the tool's options XML; elements without an id attribute give null and
            // are filtered out.
            var ids = XDocument.Parse(tool.OptionsXml).Descendants().Select(e => (string)e.Attribute("id"));
            Assert.Equal(new[] { "NomTextBoxSheet2D_v25r1", "Sheet2D_v25r1.QtySpinBox", "Sheet2D_v25r1.Ep", "Sheet2D_v25r1.Mat" },
                ids.Where(id => id != null));
            // Each id must resolve to a registered command, or SetMultiDXF could not drive the
            // controls.
            Assert.All(ids.Where(id => id != null), id => Assert.NotNull(Command.GetCommand(id)));
            Assert.Equal(MultiDXFValidateCapsule.CommandName, tool.ToolGuideLayout.Buttons.Single().Name);
            var curve = Line(window.Document.MainPart, 0, 0, 1, 0);
            // Picking a body and then a curve leaves only the curve selected.
            window.Pick(DesignBody.Create(window.Document.MainPart, "Body"));
            window.Pick(curve);
            Assert.Equal(new IDocObject[] { curve }, window.ActiveContext.Selection);
        }

        /// <summary>
        /// Fills the four options controls of the multi-DXF tool by command id. Thickness and
        /// material are indexes into the fixed lists, so thickness 3 picks 1,5 and material 2 picks
        /// Inox; quantity goes into a spin box limited to 1 through 1000.
        /// </summary>
        static void SetMultiDXF(string name, double quantity, int thickness, int material)
        {
            Command.GetCommand("NomTextBoxSheet2D_v25r1").Text = name;
            Command.GetCommand("Sheet2D_v25r1.QtySpinBox").ControlState = SpinBoxState.Create(quantity, 1, 1000);
            var ep = new[] { "0,8", "1", "1,2", "1,5", "2", "2,5", "3", "3,5", "4", "5", "6", "8", "10", "12" };
            Command.GetCommand("Sheet2D_v25r1.Ep").ControlState = ComboBoxState.CreateFixed(ep, thickness);
            Command.GetCommand("Sheet2D_v25r1.Mat").ControlState = ComboBoxState.CreateFixed(new[] { "Acier", "Alu", "Inox" }, material);
        }

        /// <summary>
        /// Second row traced: thickness index 0 is 0,8 and material index 1 is Alu, and the name
        /// with a space becomes the file Bracket 7.dxf.
        /// </summary>
        [Theory]
        [InlineData("P1", 3, 3, 2, "1,5", "Inox")]
        [InlineData("Bracket 7", 12, 0, 1, "0,8", "Alu")]
        public void Multi_DXF_validate_writes_the_selected_contour_with_its_note(string name, double quantity, int thickness, int material, string ep, string mat)
        {
            var first = Window.ActiveWindow;
            var plane = PlateWithSquare();
            Settings.Default.radioButtonPathFolder = true;
            Settings.Default.TextBoxPathFolder = folder;
            SetMultiDXF(name, quantity, thickness, material);
            var curves = plane.Curves.ToList();
            // Validate exports the selection of the active window, so the contour's curves are
            // selected there first.
            first.ActiveContext.Selection = curves.Cast<IDocObject>().ToList();

            Command.Execute(MultiDXFValidateCapsule.CommandName);

            string path = Path.Combine(folder, name + ".dxf");
            Assert.Equal(new[] { "LINE", "LINE", "MTEXT" }, Entities(path));
            // \P is the MTEXT paragraph break, putting name, material, thickness and quantity on
            // separate lines; quantity 3 formats as 3.
            string note = string.Format("Nom du fichier : {0}\\PMatière : {1}\\PEpaisseur : {2}\\PQuantité : {3}", name, mat, ep, quantity);
            Assert.Contains(note, File.ReadAllLines(path));
            // Validated curves turn red, and the refusal test below treats that colour as an
            // already exported contour.
            Assert.All(curves, c => Assert.Equal(Color.Red, c.GetColor(null)));
            Assert.Same(first, Window.ActiveWindow);
        }

        [Fact]
        public void Multi_DXF_validate_refuses_and_writes_nothing()
        {
            var first = Window.ActiveWindow;
            var plane = PlateWithSquare();
            var curves = plane.Curves.Cast<IDocObject>().ToList();
            Settings.Default.radioButtonPathFolder = true;
            // run executes Validate and returns the message box text through Host.Message;
            // WithOpenForm then closes the box because it is still visible.
            Func<string> run = () => Host.WithOpenForm(() => Command.Execute(MultiDXFValidateCapsule.CommandName), Host.Message);

            // Each case below breaks exactly one condition while the others hold, so each message
            // identifies its own check.
            Settings.Default.TextBoxPathFolder = "";
            SetMultiDXF("P2", 1, 0, 0);
            first.ActiveContext.Selection = curves;
            Assert.Equal("PLease specify a folder in the options", run());

            Settings.Default.TextBoxPathFolder = folder;
            first.ActiveContext.Selection = new IDocObject[0];
            Assert.Equal("Merci de faire une sélection", run());

            first.ActiveContext.Selection = curves;
            SetMultiDXF("", 1, 0, 0);
            Assert.Equal("Merci de saisir un nom", run());

            SetMultiDXF("P2", 1, 0, 0);
            // An existing file is refused and left as it was, still empty.
            File.WriteAllText(Path.Combine(folder, "P2.dxf"), "");
            Assert.Equal("Le fichier existe déjà. Merci de choisir un autre nom.", run());
            Assert.Equal("", File.ReadAllText(Path.Combine(folder, "P2.dxf")));

            SetMultiDXF("P3", 1, 0, 0);
            ((DesignCurve)curves[1]).SetColor(null, Color.Red);
            Assert.Equal("Contour déjà fait", run());
            Assert.False(File.Exists(Path.Combine(folder, "P3.dxf")));
            Assert.Null(((DesignCurve)curves[0]).GetColor(null));
            Assert.Same(first, Window.ActiveWindow);
        }

        [Fact]
        public void Multi_DXF_validate_writes_beside_the_document_once_it_is_saved()
        {
            var document = Window.ActiveWindow.Document;
            var plane = PlateWithSquare();
            Settings.Default.radioButtonPathSpaceClaim = true;
            SetMultiDXF("P4", 1, 0, 0);
            Window.ActiveWindow.ActiveContext.Selection = plane.Curves.Cast<IDocObject>().ToList();

            // In document-path mode an unsaved document only yields this message and no file.
            Assert.Equal("File must be saved to continue",
                Host.WithOpenForm(() => Command.Execute(MultiDXFValidateCapsule.CommandName), Host.Message));
            // After SaveAs the document has a folder, so P4.dxf is written beside part.scdoc.
            document.SaveAs(Path.Combine(folder, "part.scdoc"));
            Command.Execute(MultiDXFValidateCapsule.CommandName);

            Assert.Equal(new[] { "LINE", "LINE", "MTEXT" }, Entities(Path.Combine(folder, "P4.dxf")));
        }

        [Fact]
        public void Export_lists_the_formats_it_knows_and_a_replay_exports_without_the_dialog()
        {
            PlateWithSquare();
            // The file type box is the first combo box in the dialog that has items; its entries
            // are read as strings before WithOpenForm closes the dialog.
            var filters = Host.WithOpenForm(() => Command.Execute(ExportCapsule.CommandName),
                dialog => Host.AllControls(dialog).OfType<ComboBox>().First(c => c.Items.Count > 0).Items.Cast<object>().Select(i => i.ToString()).ToList());
            Assert.Equal(new[] { "AutoCAD DXF files (*.dxf)", "AutoCAD DWG files (*.dwg)", "Bitmap files (*.bmp)", "JPEG files (*.jpg)",
                "PNG files (*.png)", "TIFF files (*.tif)", "GIF files (*.gif)" }, filters);

            string path = Path.Combine(folder, "window.png");
            // Replaying stored export data skips the dialog; the written file is checked for a
            // line naming the Png format.
            var data = new ExportData(WindowExportFormat.Png, path).ToString();
            Command.GetCommand(ExportCapsule.CommandName).Replay(data);
            Assert.Contains("WindowExportFormat Png", File.ReadAllLines(path));
        }

        [Fact]
        public void Fill_corner_hands_its_script_to_the_host()
        {
            // The command does no geometry work itself; it appends a script path to
            // Application.Scripts, so the last entry is checked.
            Command.Execute(FillCornerCapsule.CommandName);

            Assert.Equal("C:/ProgramData/SpaceClaim/AddIns/SpaceClaimTools/UnfoldDXF_C#/python/fill.scscript", Application.Scripts.Last());
        }
    }
}
