// The start: does the host's part and no more. It loads the add-in as the host does, opens a
// window on a new document, lists the ribbon's commands, and runs or shows what it is given.
using System;
using System.Linq;
using System.Xml.Linq;
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Examples;
using Forms = System.Windows.Forms;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        var addIn = new Sheet2D_v25r1();
        addIn.Connect();
        addIn.Initialize();
        Window.Create(Document.Create().MainPart);

        foreach (var id in XDocument.Parse(addIn.GetCustomUI()).Descendants("button").Select(b => (string)b.Attribute("id")))
        {
            var command = Command.GetCommand(id);
            command.Update();
            Console.WriteLine("{0,-40} {1,-45} {2}", id, command.Text, command.IsEnabled ? "enabled" : "disabled");
        }

        if (args.Length > 0)
        {
            var page = Application.OptionsPages.FirstOrDefault(p => p.Command.Name == args[0]);
            var command = Command.GetCommand(args[0]);
            if (page != null)
                Application.ShowOptionsPage(page);
            else if (command == null)
                Console.WriteLine("{0}: no such command", args[0]);
            else
            {
                command.Update();
                if (!command.IsEnabled)
                    Console.WriteLine("{0} is disabled", args[0]);
                else
                    command.Replay(null);
            }
            if (Forms.Application.OpenForms.Count > 0)
                Forms.Application.Run(Forms.Application.OpenForms[0]);
        }

        addIn.Disconnect();
        return 0;
    }
}
