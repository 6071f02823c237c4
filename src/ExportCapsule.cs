/*
 * Exports the active window to an image or drawing file. If the execution context carries no data,
 * the user picks a format and path in a save dialog. That choice is serialised back into the
 * context's data, so a later run that receives it skips the dialog. ExportData holds the format
 * and the file name as XML elements named Format and File.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  class ExportCapsule : CommandCapsule
  {
    public const string CommandName = "Sheet2D_v25r1.Export";

    public ExportCapsule() : base(
      CommandName, 
      "ExportText", 
      Resources.ExportImage,
      "ExportHint")
    {}

    protected override void OnUpdate(Command command)
    {
      // The command needs only an open window; it has no licence check.
      command.IsEnabled = (Window.ActiveWindow != null);
    }

    protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
    {
      System.Diagnostics.Debug.Assert(Window.ActiveWindow != null, "Window.ActiveWindow != null");

      var exportData = CommandData<ExportData>.FromString(context.Data);
      if(exportData == null)
      {
        // With no stored data, the user is prompted. The answer is stored even if the dialog is
        // cancelled, in which case the file name is null and the format is Bmp.
        exportData = PromptForData();
        context.Data = exportData.ToString();
      }
      // A cancelled dialog leaves the file name null or empty, so the method returns without
      // exporting.
      if (string.IsNullOrEmpty(exportData.FileName))
        return;
      Window.ActiveWindow.Export(exportData.Format, exportData.FileName);
    }

    static ExportData PromptForData()
    {
      WindowExportFormat exportFormat = WindowExportFormat.Bmp;
      string fileName = null;

      // The dialog runs through ExecuteWindowsFormsCode, and its answers reach this method only
      // through the captured locals exportFormat and fileName.
      AddIn.ExecuteWindowsFormsCode(() =>
      {
        using (var dlg = new System.Windows.Forms.SaveFileDialog())
        {
          var filters = new System.Collections.Generic.List<WindowExportFormat>();
          var filter = string.Empty;
          // Formats that GetFilter does not know are skipped. The filters list keeps the remaining
          // formats in the same order as the filter string, so a dialog index can be mapped back
          // to a format.
          foreach (WindowExportFormat efmt in Enum.GetValues(typeof(WindowExportFormat)))
          {
            string format = GetFilter(efmt);
            if (!string.IsNullOrEmpty(format))
            {
              filter = filter + format + "|";
              filters.Add(efmt);
            }
          }
          // Removes the separator left after the last filter entry.
          filter = filter.TrimEnd('|');
          dlg.Filter = filter;
          if (dlg.ShowDialog(Application.MainWindow) != System.Windows.Forms.DialogResult.OK)
            return;
          // FilterIndex is one-based: choosing the second entry in the dialog gives 2 and selects
          // filters[1].
          exportFormat = filters[dlg.FilterIndex - 1];
          fileName = dlg.FileName;
        }
      });

      return new ExportData(exportFormat, fileName);
    }

    /// <summary>
    /// Returns a dialog filter of the form description|pattern. Formats not listed here return null
    /// and do not appear in the dialog.
    /// </summary>
    static string GetFilter(WindowExportFormat exportFormat)
    {
      switch (exportFormat)
      {
        case WindowExportFormat.Dwg:
          return "AutoCAD DWG files (*.dwg)|*.dwg";

        case WindowExportFormat.Dxf:
          return "AutoCAD DXF files (*.dxf)|*.dxf";

        case WindowExportFormat.Bmp:
          return "Bitmap files (*.bmp)|*.bmp";

        case WindowExportFormat.Jpg:
          return "JPEG files (*.jpg)|*.jpg";

        case WindowExportFormat.Png:
          return "PNG files (*.png)|*.png";

        case WindowExportFormat.Tiff:
          return "TIFF files (*.tif)|*.tif";

        case WindowExportFormat.Gif:
          return "GIF files (*.gif)|*.gif";
      }

      return null;
    }
  }

  /// <summary>
  /// Command data whose XmlElement attributes name the stored elements File and Format.
  /// </summary>
  public class ExportData : CommandData<ExportData>
  {
    public ExportData(WindowExportFormat format, string fileName)
    {
      Format = format;
      FileName = fileName;
    }

    protected ExportData() {}

    [XmlElement(ElementName = "File")]
    public string FileName { get; set; }

    [XmlElement(ElementName = "Format")]
    public WindowExportFormat Format { get; set; }
  }
}
