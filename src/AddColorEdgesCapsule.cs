/*
 * Adds a command that colours every body of the active document's main part blue. The command is
 * usable only while a licence or trial check passes. OnInitialize starts the command disabled.
 * OnUpdate re-runs the Cryptlex LexActivator check on each refresh and enables the command on
 * success. OnExecute applies the colour.
 */
using System.Drawing;
using System.Xml.Serialization;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using Color = System.Drawing.Color;
using SpaceClaim.Api.V22;
using System.Collections.Generic;
using SpaceClaim.Api.V22.Modeler;

namespace SpaceClaim.Api.V22.Examples
{
    class AddColorEdgesCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.AddColorEdges";

        public AddColorEdgesCapsule() : base(
          CommandName,
          Resources.SuppressColorCurvesText,
          Resources.SuppressColorCurves,
          Resources.SuppressColorCurvesHint)
        { }
        protected override void OnInitialize(Command command)
        {
            command.IsEnabled = false;

        }

        protected override void OnUpdate(Command command)
        {
            // The command is switched off before the check, so a failed check or a thrown licence
            // error leaves it disabled.
            command.IsEnabled = false;
            try
            {
                Cryptlex.LexActivator.SetProductData("<PRODUCT_DATA>");
                Cryptlex.LexActivator.SetProductId("<PRODUCT_ID>", Cryptlex.LexActivator.PermissionFlags.LA_USER);
                
                int status = Cryptlex.LexActivator.IsLicenseGenuine();
                int trialstatus = Cryptlex.LexActivator.IsTrialGenuine();
                // The single | evaluates both checks. Since 0 is the library's success code,
                // either a genuine licence or a genuine trial is enough to enable the command.
                if (status == 0 | trialstatus == 0)
                {
                    command.IsEnabled = true;
                }
            }
            catch (Cryptlex.LexActivatorException) { }


        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            Document document = Window.ActiveWindow.Document;
            Window activeWindow = Window.ActiveWindow;
            Part rootPart = activeWindow.Document.MainPart;
            ICollection<DesignBody> bodies = rootPart.Bodies;
            List<DesignBody> listBody = new List<DesignBody>();
            // The loop works on the bodies collection of the main part, whatever is selected, and
            // sets the colour again on bodies that are already blue.
            foreach (DesignBody Body in bodies)
            {
                Body.SetColor(null, Color.Blue);
            }

        }


    }

}
