/*
 * Moves the design curves of the current selection onto the cut layer, whose name comes from
 * Resources.CalqueDecoupeText, and creates that layer first when the document lacks it. OnUpdate
 * enables the command only after a LexActivator license or trial check succeeds and something is
 * selected. OnExecute then looks up or creates the layer and reassigns each curve to it. The
 * colour of a new layer comes from the LayerColorCut setting, which may name blue, red or green in
 * French, English or Italian.
 */
using System.Drawing;

using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cryptlex;

/// <summary>
/// This command capsule moves selectionned curves to a layer
/// </summary>
namespace SpaceClaim.Api.V22.Examples
{
    internal class MoveToCutLayerCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.MoveToCutLayer";


        public MoveToCutLayerCapsule()
            : base(CommandName,
                    Resources.MoveToCutLayerText,
                    Resources.CutLayer,
                    Resources.MoveToCutLayerHint)
        { }

        /// <summary>
        /// The command starts disabled; OnUpdate decides when it becomes available.
        /// </summary>
        protected override void OnInitialize(Command command)
        {
            command.IsEnabled = false;
        }

        protected override void OnUpdate(Command command)
        {
            {
                Window window = Window.ActiveWindow;
                // The command is reset to disabled first, so a failed check or an exception leaves
                // it off.
                command.IsEnabled = false;
                try
                {
                    // Set the data required for offline activation
                    LexActivator.SetProductData("YOUR_PRODUCT_DATA");
                    LexActivator.SetProductId("YOUR_PRODUCT_ID", LexActivator.PermissionFlags.LA_USER);
                    Int32 licenseResult = LexActivator.IsLicenseGenuine();
                    Int32 trialResult = LexActivator.IsTrialGenuine();
                    // LexActivator reports success as 0, so either a genuine license or a genuine
                    // trial is enough. The single | evaluates both checks every time.
                    if (licenseResult == 0 | trialResult == 0)
                    {
                        // This counts every selected object, not only design curves. With no
                        // active window the count is 0 and the command stays disabled.
                        command.IsEnabled = (SelectedDesignCurve.Count > 0);
                    }
                }
                catch (LexActivatorException ex)
                {
                    string message = "Error code: " + ex.Code + " Error message: " + ex.Message;

                    // A licensing error is shown to the user, and the command stays disabled from
                    // the reset above.
                    MessageBox.Show(message);
                }
            }
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            //Application
            Window window = Window.ActiveWindow;
            Document document = Window.ActiveWindow.Document;
            Window activeWindow = Window.ActiveWindow;
            Part part = activeWindow.Document.MainPart;

            // Only the design curves of the selection are moved; anything else in it is passed over.
            IEnumerable<DesignCurve> curves = activeWindow.ActiveContext.Selection.OfType<DesignCurve>();

            // Get the layer by name
            Layer layer = document.GetLayer(Resources.CalqueDecoupeText);
            // Or get the layer via the color
            string layerColor = Properties.Settings.Default.LayerColorCut;
            // A layer is created only when none is found by name; an existing layer keeps its
            // colour and the setting is ignored. The three tests below are independent, but their
            // strings differ, so at most one of them creates the layer. Example: LayerColorCut =
            // "Rosso" with no layer yields a red layer, while "Yellow" leaves layer null and
            // nothing moves.
            if (layer == null)
            {
                if ((layerColor == "Bleu") || (layerColor == "Blue") || (layerColor == "Blu"))
                {
                    layer = Layer.Create(document, Resources.CalqueDecoupeText, Color.Blue);

                    foreach (DesignCurve curve in curves)
                    {
                        // An empty Color? removes the curve's own colour setting before the curve
                        // joins the layer.
                        curve.SetColor(null, new Color?());
                        curve.Layer = layer;
                    }
                }

                if ((layerColor == "Rouge") || (layerColor == "Red") || (layerColor == "Rosso"))
                {
                    layer = Layer.Create(document, Resources.CalqueDecoupeText, Color.Red);

                    foreach (DesignCurve curve in curves)
                    {
                        curve.SetColor(null, new Color?());
                        curve.Layer = layer;
                    }
                }

                if ((layerColor == "Vert") || (layerColor == "Green") || (layerColor == "Verde"))
                {
                    layer = Layer.Create(document, Resources.CalqueDecoupeText, Color.Green);

                    foreach (DesignCurve curve in curves)
                    {
                        curve.SetColor(null, new Color?());
                        curve.Layer = layer;
                    }
                }
            }

            // This block runs for a layer that was found or newly created. Because curves is a
            // deferred OfType query, each loop re-reads the current selection. Curves already
            // moved in a block above are simply assigned the same layer again.
            if (layer != null)
            {
                foreach (DesignCurve curve in curves)
                {
                    curve.SetColor(null, new Color?());
                    curve.Layer = layer;
                }
            }
        }


        /// <summary>
        /// Returns the raw selection of the active window, or an empty array when there is no
        /// window, so callers can read Count without a null check.
        /// </summary>
        private static ICollection<IDocObject> SelectedDesignCurve
        {
            get
            {
                Window window = Window.ActiveWindow;
                if (window != null)
                    return window.ActiveContext.Selection;
                else
                    return new IDesignCurve[0];
            }
        }
    }
}
