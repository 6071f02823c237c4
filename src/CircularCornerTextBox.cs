#region Using directives

using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using ApplicationUI = SpaceClaim.Api.V22.Application;

using System.Windows.Forms;

#endregion 

namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// A ToolStrip TextBox displaying the numeric value of the corner diameter.
    /// </summary>
    static class CircularCornerTextBox

    {
        /// <summary>
        /// The Text of this command holds the corner diameter. The validate command parses it and
        /// divides it by 1000.
        /// </summary>
        const string commandName = "Sheet2D_v25r1.CircularCornerDiameter";
        /// <summary>
        /// The default text "5" becomes 5 / 1000 = 0.005 when the validate command reads it.
        /// </summary>
        const string commandText = "5";
        public static void Initialize()
        {             
            //Initialisation de la barre d'outil dans interface utilisateur
            Command command = Command.Create(commandName);
            command.Text = commandText;
            
        }

        /// <summary>
        /// The command is looked up by name on each access, so Initialize must have created it
        /// first.
        /// </summary>
        public static Command Command
        {
            get
            {
                return Command.GetCommand(commandName);
            }
        }

    }
}
