/*
 * Exports the active window as DXF in one of three ways chosen by user settings: to a path stored
 * in a document custom property, through a save dialog, or into a configured folder under the
 * first datum plane's name. The command is enabled only while a window is open and the licence or
 * trial checks out. The three settings are tested by separate ifs, so each one set to true runs
 * its own export in turn. The dialog branch stores its choice in the execution context so a replay
 * reuses it instead of prompting again.
 */
#region Using directives

using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Modeler;
using SpaceClaim.Api.V22.Geometry;
using SpaceClaim.Api.V22.Display;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Cryptlex;

#endregion

namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// A command capsule exporting the active window to a DXF file.  This class
    /// also provides a central location for specifying the command name.
    /// </summary>
    internal class SaveAsDXFCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.SaveAsDXF";

        public SaveAsDXFCapsule()
            : base(
                CommandName,
                Properties.Resources.SaveAsDXFText,
                Properties.Resources.SaveAsDXF,
                Properties.Resources.SaveAsDXFHint)
        {
        }

        /// <summary>
        /// Initialize static runtime objects that should not change between document.
        /// </summary>
        /// <param name="command"></param>
        protected override void OnInitialize(Command command)
        {

            // The command stays disabled until the first OnUpdate has run the licence check.
            command.IsEnabled = false;

        }

        protected override void OnUpdate(Command command)
        {
            Window window = Window.ActiveWindow;
            command.IsEnabled = false;
            try
            {
                // Product data and id are set before each check. Either genuine result enables the
                // command, but only while a window is open, and a LexActivator exception disables
                // it.
                LexActivator.SetProductData("PRODUCT_DATA_PLACEHOLDER");
                LexActivator.SetProductId("PRODUCT_ID_PLACEHOLDER", LexActivator.PermissionFlags.LA_USER);
                int resultLicense = LexActivator.IsLicenseGenuine();
                int resultTrial = LexActivator.IsTrialGenuine();
                if ((resultLicense == LexStatusCodes.LA_OK) | (resultTrial == LexStatusCodes.LA_OK))
                {
                    if (window != null) { command.IsEnabled = true; }
                    else { command.IsEnabled = false; };
                }
                else
                {
                    command.IsEnabled = false;
                }
            }

            catch (LexActivatorException)
            {
                command.IsEnabled = false;
            }

        }

        protected override void OnExecute(Command command, ExecutionContext context, System.Drawing.Rectangle buttonRect)
        {
            Window window = Window.ActiveWindow;
            Document doc = window.Document;
            Part rootPart = window.Document.MainPart;
            String path_DXF = "";
            // This branch exports only when the document carries a custom property named pathDXF,
            // whose value is used as the full target path.
            if (Properties.Settings.Default.radioButtonPathSpaceClaim.Equals(true))
            {
                if (doc.CustomProperties.ContainsKey("pathDXF"))
                {
                    path_DXF = doc.CustomProperties["pathDXF"].Value.ToString();
                    window.Export(WindowExportFormat.AutoCadDxf, path_DXF);
                }
            }

            if (Properties.Settings.Default.radioButtonSaveAs.Equals(true))
            {
                // Existing context data means the command is being replayed with a saved choice.
                // Otherwise the user is prompted and the result is written back to context.Data.
                var data = CommandData<ExportData>.FromString(context.Data);
                if (data == null)
                {
                    data = PromptForData();
                    context.Data = data.ToString();
                }

                // A cancelled dialog leaves the file name null, so nothing is exported.
                if (string.IsNullOrEmpty(data.FileName)) { return; }
                Window.ActiveWindow.Export(data.Format, data.FileName);
            }


            if (Properties.Settings.Default.radioButtonPathFolder.Equals(true))
            {
                path_DXF = Properties.Settings.Default.TextBoxPathFolder;
                ICollection<DatumPlane> dps = rootPart.DatumPlanes;
                List<DatumPlane> dats = new List<DatumPlane>();
                foreach (DatumPlane dat in dps)
                {
                    dats.Add(dat);
                }
                // The target is the folder, a slash, and the first datum plane's name. For
                // example, folder "out" and plane "Plate" give "out/Plate"; no extension is added
                // here. With no datum plane, this branch exports nothing.
                if (dats.Count == 0) { return; }
                String slash = path_DXF + "/";
                string name_dxf = dats[0].Name;
                string nom_fichier = slash + name_dxf;
                window.Export(WindowExportFormat.AutoCadDxf, nom_fichier);
            }
        }

        

        /// <summary>
        /// Builds a save dialog whose filter lists only formats that GetFilter describes, so only
        /// DXF appears. The dialog proposes the first datum plane's name as the file name.
        /// </summary>
        private static ExportData PromptForData()
        {
            Window window = Window.ActiveWindow;
            Part rootPart = window.Document.MainPart;
            ICollection<DatumPlane> dps = rootPart.DatumPlanes;
            List<DatumPlane> dats = new List<DatumPlane>();
            foreach (DatumPlane dat in dps)
            {
                dats.Add(dat);
            }
            // Without a datum plane, the dialog offers no name.
            string filename = dats.Count > 0 ? dats[0].Name : "";
            
            
            // Bitmap is only a default; if the dialog is cancelled, it is paired with a null file
            // name, which OnExecute treats as no export.
            var exportFormat = WindowExportFormat.Bitmap;
            string fileName = null;
            // The dialog runs through ExecuteWindowsFormsCode, owned by the main window. Its
            // results come back through the captured exportFormat and fileName locals.
            AddIn.ExecuteWindowsFormsCode(delegate
            {
                using (System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog())
                {
                    var exportFormats = new List<WindowExportFormat>();
                    var filter = string.Empty;
                    // exportFormats is filled in the same order as the filter entries, so a filter
                    // index maps back to its format.
                    foreach (WindowExportFormat format in Enum.GetValues(typeof(WindowExportFormat)))
                    {
                        var itemFilter = GetFilter(format);
                        if (!string.IsNullOrEmpty(itemFilter))
                        {
                            filter += itemFilter + "|";
                            exportFormats.Add(format);
                        }
                    }
                    filter = filter.TrimEnd('|');
                    dialog.Filter = filter;
                    dialog.FileName = filename;
                    if (dialog.ShowDialog(global::SpaceClaim.Api.V22.Application.MainWindow) != System.Windows.Forms.DialogResult.OK) { return; }
                    // FilterIndex counts from 1, hence the minus one; with DXF as the only entry,
                    // index 1 gives AutoCadDxf.
                    exportFormat = exportFormats[dialog.FilterIndex - 1];
                    fileName = dialog.FileName;
                }
            });
            var data = new ExportData(exportFormat, fileName);
            return data;
        }

        /// <summary>
        /// Returns a save-dialog filter of a description and a pattern separated by |, or null for
        /// any format the dialog should not offer.
        /// </summary>
        private static string GetFilter(WindowExportFormat exportFormat)
        {
            switch (exportFormat)
            {
                case WindowExportFormat.AutoCadDxf:
                    return "AutoCAD DXF files (*.dxf)|*.dxf";

                case WindowExportFormat.Bitmap:
                    return null;

                case WindowExportFormat.Default:
                case WindowExportFormat.File:
                    return null;

                case WindowExportFormat.Jpeg:
                    return null;

                case WindowExportFormat.ParasolidFormat:
                    return null;

                case WindowExportFormat.Png:
                    return null;

                case WindowExportFormat.Stl:
                    return null;

                case WindowExportFormat.AsciiStl:
                    return null;

                case WindowExportFormat.Wrl:
                    return null;

                case WindowExportFormat.Pdf:
                    return null;

                case WindowExportFormat.ColladaFormat:
                    return null;
            }

            return null;
        }

        private static string DocType
        {
            get
            {
                var window = Window.ActiveWindow;
                if (window != null)
                    return window.Scene.GetType().Name;

                return null;
            }
        }
    }
}
