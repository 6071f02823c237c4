/*
 * Clears the own colour of every curve that lies on the first datum plane of the active document's
 * main part. OnUpdate enables the command whenever a LexActivator license or trial check passes,
 * without looking at the selection, and ignores licensing errors. OnExecute copies the part's
 * datum planes into a list so it can reach the first one by index, and it stops when there are
 * none. Each curve of that plane is reset to an empty colour, while curves on other planes keep
 * theirs.
 */
using System.Drawing;

using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using System.Collections.Generic;
using System;
using Cryptlex;

/// <summary>
/// This command capsule removes the color of the curves of the first datum plane
/// </summary>
namespace SpaceClaim.Api.V22.Examples
{
    internal class SuppressColorCurvesCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.SuppressColorCurves";


        public SuppressColorCurvesCapsule()
            : base(CommandName,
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
            // The command is disabled first, so an exception from the licensing calls leaves it
            // off.
            command.IsEnabled = false;
            try
            {
                // Set the data required for offline activation
                LexActivator.SetProductData("YOUR_PRODUCT_DATA");
                LexActivator.SetProductId("YOUR_PRODUCT_ID", LexActivator.PermissionFlags.LA_USER);
                Int32 licenseResult = LexActivator.IsLicenseGenuine();
                Int32 trialResult = LexActivator.IsTrialGenuine();
                if (licenseResult == 0 | trialResult == 0)
                {
                    command.IsEnabled = true;
                }
            }
            catch (LexActivatorException ex)
            {

            }
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            //Application
            Document document = Window.ActiveWindow.Document;
            Window activeWindow = Window.ActiveWindow;
            Part part = activeWindow.Document.MainPart;

            ICollection<DatumPlane> col = part.DatumPlanes;



            // ICollection has no indexer, so the planes are copied into a list. "First" means
            // whichever plane the collection enumerates first.
            var list = new List<DatumPlane>();
            foreach (DatumPlane plane in col)
            {
                list.Add(plane);
            }

            if (list.Count == 0)
                return;

            ICollection<DesignCurve> curves = list[0].Curves;

            foreach (DesignCurve curve in curves)
            {
                // An empty Color? removes the curve's own colour. With two datum planes, only the
                // curves of list[0] are touched.
                curve.SetColor(null, new Color?());
            }
        }
    }
}
