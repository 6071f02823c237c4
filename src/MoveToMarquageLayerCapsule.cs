/*
 * Puts the selected design curves on a layer named "Marquage" and adds that layer to the document
 * when it is not there yet. The command is greyed out until OnUpdate sees a passing LexActivator
 * license or trial check together with a non-empty selection. On execution the layer is fetched by
 * name or, failing that, created in the colour named by the LayerColorMarquage setting. Each
 * curve's own colour is then cleared and its layer set.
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
    internal class MoveToMarquageLayerCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.MoveToMarquageLayer";


        public MoveToMarquageLayerCapsule()
            : base(CommandName,
                    Resources.MoveToMarquageLayerText,
                    Resources.Marquage,
                    Resources.MoveToMarquageLayerHint)
        { }

        protected override void OnInitialize(Command command)
        {
            command.IsEnabled = false;
        }

        protected override void OnUpdate(Command command)
        {
            {
                Window window = Window.ActiveWindow;
                // The command is disabled before the licensing calls, so an exception or a failed
                // check keeps it off.
                command.IsEnabled = false;
                try
                {
                    // Set the data required for offline activation
                    LexActivator.SetProductData("YOUR_PRODUCT_DATA");
                    LexActivator.SetProductId("YOUR_PRODUCT_ID", LexActivator.PermissionFlags.LA_USER);
                    Int32 licenseResult = LexActivator.IsLicenseGenuine();
                    Int32 trialResult = LexActivator.IsTrialGenuine();
                    // Both calls always run because of the non-short-circuit |; a result of 0 from
                    // either one is accepted.
                    if (licenseResult == 0 | trialResult == 0)
                    {
                        // Any selected object counts toward this test, whatever its type; the
                        // selection must simply be non-empty.
                        command.IsEnabled = (SelectedDesignCurve.Count > 0);
                    }
                }
                catch (LexActivatorException ex)
                {
                    string message = "Error code: " + ex.Code + " Error message: " + ex.Message;

                    // The exception's code and message are shown in a message box, and the command
                    // remains disabled.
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
            Layer layer = document.GetLayer("Marquage");
            // Or get the layer via the color
            string layerColor = Properties.Settings.Default.LayerColorMarquage;
            // The colour setting is consulted only when no "Marquage" layer exists yet. Blue, red
            // and green are each accepted in three spellings, such as "Vert", "Green" or "Verde".
            // An unrecognised value such as "Jaune" creates no layer, and the curves stay where
            // they are.
            if (layer == null)
            {
                if ((layerColor == "Bleu") || (layerColor == "Blue") || (layerColor == "Blu"))
                {
                    layer = Layer.Create(document, "Marquage", Color.Blue);

                    foreach (DesignCurve curve in curves)
                    {
                        // The curve's own colour is set to an empty Color? so that it no longer
                        // carries a colour of its own.
                        curve.SetColor(null, new Color?());
                        curve.Layer = layer;
                    }
                }

                if ((layerColor == "Rouge") || (layerColor == "Red") || (layerColor == "Rosso"))
                {
                    layer = Layer.Create(document, "Marquage", Color.Red);

                    foreach (DesignCurve curve in curves)
                    {
                        curve.SetColor(null, new Color?());
                        curve.Layer = layer;
                    }
                }

                if ((layerColor == "Vert") || (layerColor == "Green") || (layerColor == "Verde"))
                {
                    layer = Layer.Create(document, "Marquage", Color.Green);

                    foreach (DesignCurve curve in curves)
                    {
                        curve.SetColor(null, new Color?());
                        curve.Layer = layer;
                    }
                }
            }

            // The layer is non-null here when it was found or just created. The OfType query is
            // evaluated again, so it reflects the selection at this moment.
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
        /// The selection is returned unfiltered; the empty array stands in when no window is
        /// active, giving a count of 0.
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
