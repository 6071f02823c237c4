/*
 * Adds the circular corner command. It is enabled while the licence or trial check passes, and
 * running it puts the active window into a tool that lets only design curves be selected and shows
 * a button for the validate command, which does the actual rounding. Initialising this command
 * also creates the diameter command, whose text the validate step reads as the corner diameter.
 */
#region Using directives

using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using SpaceClaim.Api.V22.Modeler;
using SpaceClaim.Api.V22.Display;
using System.Drawing;
using System.Windows.Forms;
using Cryptlex;

#endregion

namespace SpaceClaim.Api.V22.Examples
{
   internal class CircularCornerCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.CircularCorner";

        public CircularCornerCapsule() : base(
              CommandName,
              Properties.Resources.CircularCornerText,
              Properties.Resources.CircularCorner,
              Properties.Resources.CircularCornerHint) { }

        protected override void OnInitialize(Command command)
        {
            // The command starts disabled until OnUpdate runs the licence check. The diameter
            // command is created here, so its text exists before the validate step reads it.
            command.IsEnabled = false;
            //SetTextBox with diameter
            CircularCornerTextBox.Initialize();
        }

        protected override void OnUpdate(Command command)
        {
            command.IsEnabled = false;
            try
            {
                // Product settings are set on every update, before either check. The command is
                // enabled if either the licence or the trial is genuine, and any LexActivator
                // exception leaves it disabled.
                LexActivator.SetProductData("PRODUCT_DATA_PLACEHOLDER");
                LexActivator.SetProductId("PRODUCT_ID_PLACEHOLDER", LexActivator.PermissionFlags.LA_USER);
                int resultLicense = LexActivator.IsLicenseGenuine();
                int resultTrial = LexActivator.IsTrialGenuine();
                if ((resultLicense == LexStatusCodes.LA_OK) | (resultTrial == LexStatusCodes.LA_OK))
                {
                    command.IsEnabled = true;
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

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            Window window = Window.ActiveWindow;
            // The new tool replaces the window's current tool, and its tool guide holds the
            // validate button.
            window.SetTool(new CircularCorner());
       }



            private class CircularCorner : Tool
            {

            int CircularCornerDiameter;
            public CircularCorner() : base(InteractionMode.Solid) { }

            public override string OptionsXml
            {
                get { return Properties.Resources.CircularCornerOptions; }
            }

            protected override void OnInitialize()
            {
                
                Reset();
                InitializeToolGuides();
            }

            protected override IDocObject AdjustSelection(IDocObject docObject)
            {
                // Any object that is not a design curve becomes null here, so only curves can be
                // selected while the tool is active.
                return docObject as IDesignCurve;
            }

            /// <summary>
            /// Returning false leaves clicks and drags to the default handling, so they select
            /// curves rather than being consumed by the tool.
            /// </summary>
            protected override bool OnClickEvent(System.Drawing.Point cursorPos, Line cursorRay)
            {
                return false;
            }

            protected override bool OnDragEvent(System.Drawing.Point cursorPos, Line cursorRay)
            {
                return false;
            }

            private void InitializeToolGuides()
            {
                ToolGuideLayout layout = new ToolGuideLayout();
                // The button is looked up by command name, so the validate capsule's command must
                // be registered for the button to appear.
                layout.AddButton(Command.GetCommand("Sheet2D_v25r1.CircularCornerValidate"));
                SetToolGuideLayout(layout);
            }

            private void Reset()
            {
                
                // No custom rendering is drawn, and the status bar shows the prompt from the
                // resources.
                Rendering = null;
                StatusText = Properties.Resources.CircularCornerStatusText;
            }

            protected override void OnEnable(bool enable) { }
    }

    }

        
}
