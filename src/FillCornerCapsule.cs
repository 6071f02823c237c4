/*
 * Adds the fill corner command, which is enabled only while the licence or the trial is genuine.
 * When executed, it runs a SpaceClaim script file named fill.scscript from a fixed folder under
 * the add-ins directory.
 */
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using Cryptlex;

namespace SpaceClaim.Api.V22.Examples
{
    internal class FillCornerCapsule : CommandCapsule
    {

        public const string CommandName = "Sheet2D_v25r1.FillCorner";

        public FillCornerCapsule() : base(
        CommandName,
        Properties.Resources.FillCornerText,
        Properties.Resources.FillCorner,
        Properties.Resources.FillCornerHint)
        {
        }
        protected override void OnInitialize(Command command)
        {
            command.IsEnabled = false;
        }

        protected override void OnUpdate(Command command)
        {
            command.IsEnabled = false;
            try
            {
                // Product data and id are set before both checks on every update. Either result
                // being LA_OK enables the command, and a LexActivator exception keeps it disabled.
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
            // The folder is fixed, so the script must be installed there. Path.Combine appends the
            // file name after the trailing slash.
            string pathPython = "C:/ProgramData/SpaceClaim/AddIns/SpaceClaimTools/UnfoldDXF_C#/python/";

            PythonRunner.RunPythonFile(Path.Combine(pathPython, "fill.scscript"));
            }
        }
    }
