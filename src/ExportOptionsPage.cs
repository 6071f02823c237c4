/*
 * Adds an options page to the host. Its command is built once, on first read, with text, hint and
 * image taken from resources. CreateControl supplies the page's control. OnLoad fills that control
 * through LoadOptions, and OnSave writes the control back through SaveOptions.
 */
using System.Windows.Forms;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;

namespace SpaceClaim.Api.V22.Examples
{
  class ExportOptionsPage : OptionsPage
  {
    Command command;

    public override Command Command
    {
      get
      {
        // The command is created lazily and cached in the field, so every read returns the same
        // instance.
        if (command == null)
        {
          command = Command.Create("Sheet2D_v25r1.Sheet2D_v25r1OptionsPage");
          command.Text = Resources.Sheet2D_v25r1OptionsPageText;
          command.Hint = Resources.Sheet2D_v25r1OptionsPageHint;
          command.HintImage = Resources.convertirCompPartStructure;

          // KeepAlive isn't required, but we don't want the command to be collected while the options page is alive
          Api.KeepAlive(command, true);
        }
        return command;
      }
    }

    public override Control CreateControl()
    {
      return new ExportOptionsPageControl();
    }
    public override void OnLoad(Control pageControl)
    {
      // The cast relies on the host passing back the control that CreateControl made; any other
      // type throws InvalidCastException.
      ExportOptionsPageControl control = (ExportOptionsPageControl)pageControl;
      control.LoadOptions();
    }

    public override void OnSave(Control pageControl)
    {
      ExportOptionsPageControl control = (ExportOptionsPageControl)pageControl;
      control.SaveOptions();
    }
  }
}
