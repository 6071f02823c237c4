/*
 * Lets the user pick a saved document as a form template. The preview loads the chosen file, shows
 * its first sheet-metal form's profile and stores the path in a field. CreateForm loads that path
 * again and copies the first form onto the substrate at the profile's frame. CreatePreview must
 * therefore succeed before CreateForm is called, and each call loads the document anew.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SpaceClaim.Api.V22.Geometry;
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  class TemplateFormHandler : SheetMetalFormHandler
  {
    /// <summary>
    /// The path is set only when the dialog is confirmed, so cancelling keeps any earlier path.
    /// </summary>
    string templatePath;

    public override SheetMetalFormPreview CreatePreview()
    {
      using (OpenFileDialog openFileDialog = new OpenFileDialog
      {
        Title = "Sheet Metal Form Template",
        InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
        RestoreDirectory = true,
        Filter = "Sheet Metal Forms (*.scdoc)|*.scdoc|All files (*.*)|*.*",
        CheckFileExists = true,
        Multiselect = false
      })
      {
        if (openFileDialog.ShowDialog(Application.MainWindow) == DialogResult.OK)
        {
          templatePath = openFileDialog.FileName;
          Document doc = Document.Load(templatePath);

          SheetMetalAspect sheetMetal = doc.MainPart.SheetMetal;
          // A document with no sheet-metal data, or with no forms, gives no preview.
          if (sheetMetal == null)
            return null;

          SheetMetalForm firstForm = sheetMetal.Forms.FirstOrDefault();
          if (firstForm == null)
            return null;

          // The preview is labelled with the file name without its extension.
          return new SheetMetalFormPreview(System.IO.Path.GetFileNameWithoutExtension(templatePath), firstForm.Profile);
        }
      }

      return null;
    }

    public override SheetMetalForm CreateForm(DesignFace substrate, Profile profile)
    {
      // The document is reloaded rather than kept from the preview. First throws
      // InvalidOperationException if the form list is empty.
      Document doc = Document.Load(templatePath);
      SheetMetalForm first = doc.MainPart.SheetMetal.Forms.First();
      // The copy is placed on the substrate at the frame of the profile's plane.
      return first.Copy(substrate, profile.Plane.Frame);
    }
  }
}
