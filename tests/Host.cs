using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Examples;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sheet2D_v25r1.Tests
{
    /// <summary>Does the host's part: loads the add-in and opens a window on a new document.</summary>
    static class Host
    {
        static SpaceClaim.Api.V22.Examples.Sheet2D_v25r1 addIn;

        /// <summary>The host loads the add-in once; each caller gets a new document.</summary>
        public static SpaceClaim.Api.V22.Examples.Sheet2D_v25r1 Load()
        {
            if (addIn == null)
            {
                addIn = new SpaceClaim.Api.V22.Examples.Sheet2D_v25r1();
                addIn.Connect();
                addIn.Initialize();
            }
            Window.Create(Document.Create().MainPart);
            return addIn;
        }

        public static void CloseAllWindows()
        {
            while (Window.ActiveWindow != null)
                Window.ActiveWindow.Close();
        }

        /// <summary>
        /// Reads the first modal form that opens while the action runs, then closes it unless
        /// read has closed it already. Null when none opened.
        /// </summary>
        public static T WithOpenForm<T>(System.Action action, System.Func<Form, T> read) where T : class
        {
            T result = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (form == null)
                    return;
                timer.Stop();
                result = read(form);
                if (form.Visible)
                    form.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            return result;
        }

        /// <summary>The text of a message box, as Mono's Windows Forms keeps it.</summary>
        public static string Message(Form messageBox)
        {
            var field = messageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return (string)field.GetValue(messageBox);
        }

        /// <summary>The file name box of Mono's file dialog.</summary>
        public static ComboBox FileNameBox(Form dialog)
        {
            return AllControls(dialog).OfType<ComboBox>()
                .Single(c => c.GetType() == typeof(ComboBox) && !c.Items.Cast<object>().Any(i => i.ToString().Contains("(*.")));
        }

        public static IEnumerable<Control> AllControls(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));
        }
    }
}
