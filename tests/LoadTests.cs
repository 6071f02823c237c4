/*
 * Checks what loading the add-in registers, namely the auto-load manifest, a command for every
 * ribbon id, the options page and bend selection results. It also checks how enabled states follow
 * the licence gate and open windows, and which refusals the activation form shows.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Examples;
using SpaceClaim.Api.V22.Unsupported;
using Xunit;
using Application = SpaceClaim.Api.V22.Application;

namespace Sheet2D_v25r1.Tests
{
    public class LoadTests
    {
        /// <summary>
        /// The nine command ids that stay disabled while the licence gate is closed; each must also
        /// appear in the ribbon XML.
        /// </summary>
        static readonly string[] LicenceGated =
        {
            "Sheet2D_v25r1.CircularCorner", "Sheet2D_v25r1.FillCorner", "Sheet2D_v25r1.MoveToCutLayer",
            "Sheet2D_v25r1.MoveToMarquageLayer", "Sheet2D_v25r1.CutBendExtremity", "Sheet2D_v25r1.SuppressColorCurves",
            "Sheet2D_v25r1.AddColorEdges", "Sheet2D_v25r1.SaveAsDXF", "Sheet2D_v25r1.MultiDXF"
        };

        [Fact]
        public void Loading_records_the_auto_load_and_gives_every_ribbon_command_its_command()
        {
            var addIn = Host.Load();

            // The manifest is recorded under the ribbon tab's id and names the add-in's dll and
            // its full type name.
            string manifest = JournalMethods.AutoLoadAddIns["Sheet2D_v25r1.RibbonTab"];
            var ns = XNamespace.Get("http://schemas.spaceclaim.com/AddInManifest.xsd");
            var xml = XDocument.Parse(manifest);
            Assert.Equal("Sheet2D_v25r1.dll", xml.Descendants(ns + "File").Single().Value);
            Assert.Equal(typeof(SpaceClaim.Api.V22.Examples.Sheet2D_v25r1).FullName, xml.Descendants(ns + "AddAddIn").Single().Value);

            var ids = XDocument.Parse(addIn.GetCustomUI()).Descendants().Select(e => (string)e.Attribute("id")).Where(id => id != null).ToList();
            Assert.Contains("Sheet2D_v25r1.CircularCorner", ids);
            Assert.All(ids, id => Assert.NotNull(Command.GetCommand(id)));
            Assert.All(LicenceGated, id => Assert.Contains(id, ids));
            Assert.Contains(Application.OptionsPages, p => p is ExportOptionsPage);
            Assert.NotEmpty(Application.GetSelectionResults(CylindricalBend.Create(Window.ActiveWindow.Document.MainPart, 0.001)));
        }

        [Fact]
        public void The_licence_gate_keeps_gated_commands_off_while_the_others_follow_their_window()
        {
            Host.Load();
            foreach (string id in LicenceGated)
            {
                var command = Command.GetCommand(id);
                // Update recomputes the enabled state, so IsEnabled is read after it.
                command.Update();
                Assert.False(command.IsEnabled, id);
            }
            string[] open = { "Sheet2D_v25r1.activation", "Sheet2D_v25r1.Export", "Sheet2D_v25r1.MultiDXFValidate" };
            foreach (string id in open)
            {
                Command.GetCommand(id).Update();
                Assert.True(Command.GetCommand(id).IsEnabled, id);
            }

            // With no window open even the ungated commands turn off; Host.Load reopens a window
            // for the tests that follow.
            Host.CloseAllWindows();
            foreach (string id in open)
            {
                Command.GetCommand(id).Update();
                Assert.False(Command.GetCommand(id).IsEnabled, id);
            }
            Host.Load();
        }

        [Fact]
        public void Activation_shows_the_licence_library_refusal_for_a_key_and_for_an_empty_box()
        {
            Host.Load();
            // Execute returns while the activation form stays open, so the form is found among the
            // open forms and driven directly.
            Command.Execute(activationCapsule.CommandName);
            var form = System.Windows.Forms.Application.OpenForms.OfType<ActivationForm>().Single();
            var key = form.Controls["licenseKeyTextBox"];
            var button = (Button)form.Controls["activateButton"];
            var status = form.Controls["statusLabel"];

            // An empty key box and a typed key each show the licence library's error code and
            // message in the status label.
            button.PerformClick();
            Assert.Equal("Error code: 54 Error message: Invalid licence key.", status.Text);

            key.Text = "ABCD-EFGH-1234";
            button.PerformClick();
            Assert.Equal("Error code: 1 Error message: Activation refused", status.Text);
            form.Close();
        }
    }
}
