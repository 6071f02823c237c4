/*
 * Holds named SpaceClaim commands that serve as option controls for the multi-DXF tool: a name
 * text box, quantity text and spin boxes, thickness text and combo boxes, and a material combo
 * box. Each class has an Initialize method that creates its command and sets the starting text or
 * control state. Each also has a Command property that looks the command up by the same name, so
 * Initialize must run before any read. The MultiDXF capsule initializes the name, spin-box and two
 * combo-box commands, and the validate capsule reads their text or value when exporting.
 */
using SpaceClaim.Api.V22 .Examples;

namespace SpaceClaim.Api.V22.Examples
{
    internal static class NomTextBoxSheet2D_v25r1
    {

        private const string commandName = "NomTextBoxSheet2D_v25r1";
        /// <summary>
        /// The name starts empty, and the validate capsule treats an empty name as nothing entered
        /// and refuses to export.
        /// </summary>
        private const string commandText = "";
        public static void Initialize()
        {
            Command command = Command.Create(commandName);
            command.Text = commandText;
        }

        public static Command Command
        {
            get
            {
                // Looks the command up by name on every access; the command exists only once
                // Initialize has created it.
                return Command.GetCommand(commandName);
            }
        }
    }

    internal static class QtyTextBox
    {
        private const string commandName = "QtyTextBox";
        private const string commandText = "0";
        public static void Initialize()
        {
            Command command = Command.Create(commandName);
            command.Text = commandText;
        }

        public static Command Command
        {
            get
            {
                return Command.GetCommand(commandName);
            }
        }
    }

    internal static class QtySpinBox
    {
        private const string commandName = "Sheet2D_v25r1.QtySpinBox";
        public static void Initialize()
        {
            Command command = Command.Create(commandName);
            // The quantity starts at 1, within a range of 1 to 1000.
            command.ControlState = SpinBoxState.Create(1, 1, 1000);
        }

        public static Command Command
        {
            get
            {
                return Command.GetCommand(commandName);
            }
        }

        /// <summary>
        /// The value is read and written through the command's control state, which must be a
        /// SpinBoxState or the cast fails.
        /// </summary>
        public static double Value
        {
            get
            {
                SpinBoxState state = (SpinBoxState)Command.ControlState;
                return (double)state.Value;
            }
            set
            {
                SpinBoxState state = (SpinBoxState)Command.ControlState;
                // The state is rebuilt rather than changed, and the bounds are kept: setting 5 on
                // value 1 with range 1 to 1000 gives value 5 with the same range.
                Command.ControlState = SpinBoxState.Create(value, state.MinimumValue, state.MaximumValue);
            }
        }
    }

    internal static class EpTextBox
    {
        private const string commandText = "0";
        private const string commandName = "EpTextBox";
        public static void Initialize()
        {
            Command command = Command.Create(commandName);
            command.Text = commandText;
        }

        public static Command Command
        {
            get
            {
                return Command.GetCommand(commandName);
            }
        }
    }

    internal static class EpComboBox
    {
        private const string commandName = "Sheet2D_v25r1.Ep";
        /// <summary>
        /// Thicknesses are kept as comma-decimal strings; they are copied into the DXF note as text
        /// and never parsed.
        /// </summary>
        private static readonly string[] items = new string[] { "0,8", "1", "1,2", "1,5", "2", "2,5", "3", "3,5", "4", "5", "6", "8", "10", "12" };

        public static void Initialize()
        {
            Command command = Command.Create(commandName);
            // The list is fixed, with index 0 selected, so "0,8" is shown until the user picks
            // another thickness.
            command.ControlState = ComboBoxState.CreateFixed(items, 0);
        }

        public static Command Command
        {
            get
            {
                return Command.GetCommand(commandName);
            }
        }
    }

    internal static class MatComboBox
    {
        private const string commandName = "Sheet2D_v25r1.Mat";
        private static readonly string[] items = new string[] { "Acier", "Alu", "Inox" };

        public static void Initialize()
        {
            Command command = Command.Create(commandName);
            // Index 0 makes "Acier" the default material.
            command.ControlState = ComboBoxState.CreateFixed(items, 0);
        }

        public static Command Command
        {
            get
            {
                return Command.GetCommand(commandName);
            }
        }
    }
}
