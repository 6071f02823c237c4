/*
 * Registers an openable file type with the extension ban. Opening such a file does nothing to the
 * target window.
 */
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  class ExportFileOpenHandler : FileOpenHandler
  {
    public ExportFileOpenHandler() : base("Banana Files", "ban", "banana") { }
    public override void OpenFile(string path, Window targetWindow)
    {
    }
  }
}
