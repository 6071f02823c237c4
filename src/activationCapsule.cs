using SpaceClaim.Api.V22.Extensibility;
using System.Drawing;
using System.Windows.Forms;

namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// A command capsule opening the licence activation form.  This class
    /// also provides a central location for specifying the command name.
    /// </summary>
    internal class activationCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.activation";

        public activationCapsule()
            : base(
                CommandName,
                Properties.Resources.activationCommandText,
                Properties.Resources.activation,
                Properties.Resources.activationCommandHint)
        {
        }

        /// <summary>
        /// Called when we need to update the runtime state of the command.
        /// </summary>
        /// <param name="command"></param>
        protected override void OnUpdate(Command command)
        {
            // This command is not licence-gated, so activation stays reachable while the other
            // commands are disabled. It only needs an open window.
            command.IsEnabled = Window.ActiveWindow != null;
        }

        /// <summary>
        /// Executes the selected command.  The command displays the activation form.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="context"></param>
        /// <param name="buttonRect"></param>
        protected override void OnExecute(Command command, ExecutionContext context, System.Drawing.Rectangle buttonRect)
        {
            ActivationForm af = new ActivationForm();
            // The form is shown modeless, and each execution creates another instance.
            af.Show();
            
        }
    }
    
}
