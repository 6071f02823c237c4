/*
 * Registers a save target with the extension ban. Saving writes nothing to the given path.
 */
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  class ExportFileSaveHandler : FileSaveHandler
  {
    public ExportFileSaveHandler() : base("Banana Files", "ban") { }
    public override void SaveFile(string path)
    {
    }
  }
}
