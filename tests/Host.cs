using System.Linq;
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
        public static SpaceClaim.Api.V22.Examples.Sheet2D_v25r1 Load()
        {
            var addIn = new SpaceClaim.Api.V22.Examples.Sheet2D_v25r1();
            addIn.Connect();
            addIn.Initialize();
            Document.Create();
            return addIn;
        }

        public static void CloseAllWindows()
        {
            while (Window.ActiveWindow != null)
                Window.ActiveWindow.Close();
        }

        /// <summary>Closes the first form that opens while the action runs, after reading it.</summary>
        public static T WithOpenForm<T>(System.Action action, System.Func<Form, T> read)
        {
            T result = default(T);
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault();
                if (form == null)
                    return;
                timer.Stop();
                result = read(form);
                form.Close();
            };
            timer.Start();
            action();
            timer.Dispose();
            return result;
        }
    }
}
