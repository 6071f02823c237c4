/*
 * Writes the selected design curves to a new DXF file, together with a text note that lists the
 * name, material, thickness and quantity entered in the tool's option controls. OnExecute first
 * picks a culture-dependent message and resolves the export folder from the saved settings. It
 * refuses to continue without a selection or a name, or when the target file already exists. The
 * masters of the curves are then coloured red as a marker, and their shapes are copied into a
 * fresh document shown in its own window. There they are moved to the root coordinate system by a
 * script command, annotated and exported as DXF, after which the window is closed.
 */
using System.Drawing;

using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Unsupported;
using System.Collections.Generic;
using SpaceClaim.Api.V22.Geometry;
using System.Windows.Forms;
using System;
using System.Globalization;
using System.IO;
using Cryptlex;

namespace SpaceClaim.Api.V22.Examples
{
    internal class MultiDXFValidateCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.MultiDXFValidate";

        public MultiDXFValidateCapsule()
            : base(CommandName, Resources.MultiDXFText, Resources.ValidateImage, Resources.MultiDXFHint)
        {
        }

        protected override void OnUpdate(Command command)
        {
            {
                // Only an active window is required here, with no license check. The command is
                // offered as the button in the MultiDXF tool's guide.
                command.IsEnabled = Window.ActiveWindow != null;
            }
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            string pathExport = "";
            //Application
            Window window = Window.ActiveWindow;
            Document document = window.Document;
            Part part = document.MainPart;
            string docPath = Window.ActiveWindow.Document.Path;
            CultureInfo myCulture = System.Globalization.CultureInfo.CurrentCulture;

            string message = "";

            // The message for an unsaved document is chosen by the Windows three-letter language
            // name: FRA gives French, ITA gives Italian, and anything else gives English.
            if (myCulture.ThreeLetterWindowsLanguageName == "FRA")
            { message = "Le fichier doit être sauvegardé afin de continuer."; }

            if (!(myCulture.ThreeLetterWindowsLanguageName == "FRA" | myCulture.ThreeLetterWindowsLanguageName == "ITA"))
            { message = "File must be saved to continue"; }

            if (myCulture.ThreeLetterWindowsLanguageName == "ITA")
            { message = "Il file deve essere salvato per poter continuare"; }

            // The folder and save-as options read the same folder setting; the file-path option
            // writes beside the document, which must have been saved.
            if (Properties.Settings.Default.radioButtonPathFolder.Equals(true))
            {
                pathExport = Properties.Settings.Default.TextBoxPathFolder;
                // An empty folder setting stops the command with a message in the user's language.
                // Exactly one of the three language tests below matches, so exactly one message is
                // shown.
                if (pathExport == "")
                {
                    if (myCulture.ThreeLetterWindowsLanguageName == "FRA")
                    {
                        MessageBox.Show("Merci de renseigner un dossier dans les options.");
                        return;
                    }

                    if (!(myCulture.ThreeLetterWindowsLanguageName == "FRA" | myCulture.ThreeLetterWindowsLanguageName == "ITA"))
                    {
                        MessageBox.Show("PLease specify a folder in the options");
                        return;
                    }

                    if (myCulture.ThreeLetterWindowsLanguageName == "ITA")
                    {
                        MessageBox.Show("Specificare una cartella nelle opzioni");
                        return;
                    }
                }
            }

            // The save-as option reads the same folder setting as the folder option. If several
            // options are set, the last matching block decides pathExport.
            if (Properties.Settings.Default.radioButtonSaveAs.Equals(true))
            {
                pathExport = Properties.Settings.Default.TextBoxPathFolder;
                if (pathExport == "")
                {
                    if (myCulture.ThreeLetterWindowsLanguageName == "FRA")
                    {
                        MessageBox.Show("Merci de renseigner un dossier dans les options.");
                        return;
                    }

                    if (!(myCulture.ThreeLetterWindowsLanguageName == "FRA" | myCulture.ThreeLetterWindowsLanguageName == "ITA"))
                    {
                        MessageBox.Show("PLease specify a folder in the options");
                        return;
                    }

                    if (myCulture.ThreeLetterWindowsLanguageName == "ITA")
                    {
                        MessageBox.Show("Specificare una cartella nelle opzioni");
                        return;
                    }
                }
            }

            if (Properties.Settings.Default.radioButtonPathSpaceClaim.Equals(true))
            {
                // An unsaved document has no path, so there is no folder to write beside, and the
                // command stops with the message chosen above.
                if (string.IsNullOrEmpty(docPath)) { MessageBox.Show(message); return; }
                pathExport = System.IO.Path.GetDirectoryName(docPath);
            }

            // The values are read as text from the tool option commands. The thickness keeps its
            // comma-decimal form such as "0,8", and a quantity of 3 prints as "3".
            string NomTextBox = NomTextBoxSheet2D_v25r1.Command.Text.ToString();
            string Mat = MatComboBox.Command.Text.ToString();
            string Ep = EpComboBox.Command.Text.ToString();
            string Qty = QtySpinBox.Value.ToString();


            Window activeWindow = Window.ActiveWindow;

            part = activeWindow.Document.MainPart;

            // The whole selection is taken. Every entry must be a design curve, because the
            // foreach below casts each one to IDesignCurve.
            ICollection<IDocObject> curves = activeWindow.ActiveContext.Selection;

            if (curves.Count == 0)
            {
                MessageBox.Show("Merci de faire une sélection");
            }
            else if (NomTextBox.Length == 0)
            {
                MessageBox.Show("Merci de saisir un nom");            
            }
            else
            {

                // Example: folder Export and name Plate1 give Export\Plate1.dxf.
                string path = pathExport + "\\" + NomTextBox + ".dxf";

                string s = path;

                bool exist = File.Exists(s);

                // An existing file is never overwritten; the user has to pick another name.
                if (exist)
                {
                    MessageBox.Show("Le fichier existe déjà. Merci de choisir un autre nom.");
                }
                else if (exist == false)
                {

                    // A separate document holds the drawing, so the source part is changed only by
                    // the red marking.
                    Document docDrawing = Document.Create();
                    Part partDrawing = docDrawing.MainPart;

                    List<ITrimmedCurve> trimmedCurves = new List<ITrimmedCurve>();



                    // The first pass only checks colours and collects shapes. A red contour found
                    // anywhere therefore aborts the run before the second pass colours anything.
                    foreach (IDesignCurve wall in curves)
                    {
                        // Red marks a contour as already exported; hitting one stops the run
                        // before any curve is marked.
                        if (wall.Master.GetColor(null) == Color.Red)
                        {
                            MessageBox.Show("Contour déjà fait");
                            return;
                        }
                        trimmedCurves.Add(wall.Shape);
                    }
                    // Every selected master is coloured red, so a later run on the same curves
                    // stops at the check above.
                    foreach (IDesignCurve wall in curves)
                        wall.Master.SetColor(null, Color.Red);


                    {
                        ScriptEnvironment environment = ScriptEnvironment.GetOrCreate(false);
                        List<IDocObject> objects = new List<IDocObject>();
                        {
                            foreach (var curve in trimmedCurves)
                            {
                                // Each shape becomes a new design curve in the drawing part, and
                                // the new objects are gathered so they can be selected.
                                var design = DesignCurve.Create(partDrawing, curve);
                                objects.Add(design);
                            }
                            // The drawing gets its own window, which becomes the active one for the
                            // script and the export below.
                            Window.Create(partDrawing);
                            // The script works on the active window's selection, so the new curves
                            // must be selected first.
                            Window.ActiveWindow.ActiveContext.Selection = objects;
                            // Moves the selected curves, by their anchor point, up to the first
                            // coordinate system of the drawing's root part.
                            var script = environment.RunCommand("result = Move.UpTo(Selection.Create(Window.ActiveWindow.ActiveContext.Selection), Selection.Create(GetRootPart().CoordinateSystems[0]), Move.GetAnchorPoint(Selection.Create(Window.ActiveWindow.ActiveContext.Selection)), MoveOptions())");
                            // Switches the drawing window to the top view before the note is added
                            // and the file is exported.
                            Window.ActiveWindow.SetProjection(ViewProjection.Top, true, false);

                            // Builds four labelled lines separated by CR LF, for example name
                            // Plate1, material Acier, thickness 0,8 and quantity 1.
                            var toolSketchCotation = $"Nom du fichier : " + NomTextBox + "\r\nMatière : " + Mat + "\r\nEpaisseur : " + Ep + "\r\nQuantité : " + Qty;
                            var Point = PointUV.Create(0.05, 0.05);
                            var datumPlane = DatumPlane.Create(partDrawing, "Dimensions", Plane.PlaneXY);

                            // The note sits at (0.05, 0.05) on a new XY datum plane named
                            // Dimensions, with a text height of 0.008.
                            var note = Note.Create(datumPlane, Point, default(LocationPoint), 0.008, toolSketchCotation);

                            // The export writes what the active window shows: the drawing.
                            Window.ActiveWindow.Export(WindowExportFormat.Dxf, path);

                            Window.ActiveWindow.Close();
                        }
                    }
                }
            }
        }
    }
}
