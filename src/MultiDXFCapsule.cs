using System.Drawing;

using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using System;
using Cryptlex;

/// <summary>
/// This command capsule demonstrates that using a tool to select objects
/// </summary>
namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// Capsule that opens the selection tool for DXF export; the export itself runs from the
    /// validate button in that tool's guide.
    /// </summary>
    internal class MultiDXFCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.MultiDXF";


        public MultiDXFCapsule()
            : base(
                CommandName,
                Resources.MultiDXFText,
                Resources.UnfoldDXF,
                Resources.MultiDXFHint)
        { }

        /// <summary>
        /// The text and combo commands must be created here, before the validate capsule reads
        /// Command.Text and ControlState from them.
        /// </summary>
        protected override void OnInitialize(Command command)
        {
            command.IsEnabled = false;
            NomTextBoxSheet2D_v25r1.Initialize();
            QtySpinBox.Initialize();
            EpComboBox.Initialize();
            MatComboBox.Initialize();
        }

        /// <summary>
        /// Enabled only with a genuine license or trial and an open window; licensing errors are
        /// swallowed and leave the command disabled.
        /// </summary>
        protected override void OnUpdate(Command command)
        {
            command.IsEnabled = false;

            try
            {
                // Set the data required for offline activation
                LexActivator.SetProductData("YOUR_PRODUCT_DATA");
                LexActivator.SetProductId("YOUR_PRODUCT_ID", LexActivator.PermissionFlags.LA_USER);
                Int32 licenseResult = LexActivator.IsLicenseGenuine();
                Int32 trialResult = LexActivator.IsTrialGenuine();
                // Non-short-circuit |: both checks always run, and either returning 0 enables.
                if (licenseResult == 0 | trialResult == 0)
                {
                    // The tool is set on the active window, so one must be open.
                    command.IsEnabled = Window.ActiveWindow != null;
                    
                }
            }
            catch(LexActivatorException ex)
            {
            }
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            Window window = Window.ActiveWindow;
            // Replaces the active tool; OnUpdate enables the command only with an active window.
            window.SetTool(new MultiDXF());
        }

        private class MultiDXF : Tool
        {
            private double NoteDiameter;
            /// <summary>
            /// Solid interaction mode sets what the tool picks before AdjustSelection filters it.
            /// </summary>
            public MultiDXF()
                : base(InteractionMode.Solid)
            {
            }

            public override string OptionsXml
            {
                get
                {
                    return Resources.MultiDXFOptions;
                }
            }

            /// <summary>
            /// Returning null for anything that is not an IDesignCurve keeps only design curves
            /// selectable.
            /// </summary>
            protected override IDocObject AdjustSelection(IDocObject docObject)
            {
                {
                    var curve = docObject as IDesignCurve; ;
                    // Adjust the select according to some criteria.
                    return curve;
                } ;
            }

            /// <summary>
            /// Returning false leaves clicks and drags to the default selection handling.
            /// </summary>
            protected override bool OnClickEvent(Point cursorPos, Line cursorRay)
            {
                return false;
            }

            protected override bool OnDragEvent(Point cursorPos, Line cursorRay)
            {
                return false;
            }


            protected override void OnInitialize()
            {
                InitializeToolGuides();
            }

            /// <summary>
            /// The guide shows only the validate button, which performs the export for the current
            /// selection.
            /// </summary>
            private void InitializeToolGuides()
            {
                ToolGuideLayout layout = new ToolGuideLayout();
                layout.AddButton(Command.GetCommand(MultiDXFValidateCapsule.CommandName));
                SetToolGuideLayout(layout);
            }
            protected override void OnEnable(bool enable)
            {
            }

            private void widthCommand_TextChanged(object sender, CommandTextChangedEventArgs e)
            {
            }
        }
    }
}
