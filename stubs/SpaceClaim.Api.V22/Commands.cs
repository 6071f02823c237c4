// Stand-in for the CAD host's API (SpaceClaim.Api.V22): commands, tools, the application's
// registrations and the add-in base types. The host program is not rebuilt: this keeps in memory
// what the add-in creates and registers, so that the example and the tests can act as the host.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;

namespace SpaceClaim.Api.V22
{
    public delegate void Task();

    public static class WriteBlock
    {
        /// <summary>
        /// The task runs at once with nothing around it, and the name is ignored; SpaceClaim runs
        /// the task inside a write block and records it as one undoable step under that name.
        /// </summary>
        public static void ExecuteTask(string name, Task task)
        {
            task();
        }
    }

    public static class Api
    {
        public static void KeepAlive(object obj, bool keepAlive) { }
    }

    public class ExecutionContext
    {
        public string Data { get; set; }
    }

    /// <summary>A command, registered by name. Capsules create, update and execute it.</summary>
    public class Command
    {
        static readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();
        object controlState;
        internal Action Updating;
        internal Action<ExecutionContext> Executing;

        Command(string name)
        {
            Name = name;
            IsEnabled = true;
        }

        public string Name { get; private set; }
        public string Text { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public Image HintImage { get; set; }
        public bool IsEnabled { get; set; }

        /// <summary>A combo state makes Text its chosen item.</summary>
        public object ControlState
        {
            get { return controlState; }
            set
            {
                controlState = value;
                var combo = value as ComboBoxState;
                if (combo != null)
                    Text = combo.Items[combo.SelectedIndex];
            }
        }

        public static Command Create(string name)
        {
            var command = new Command(name);
            commands[name] = command;
            return command;
        }

        public static Command GetCommand(string name)
        {
            Command command;
            return commands.TryGetValue(name, out command) ? command : null;
        }

        /// <summary>Runs the command as an API call, as a script would, whatever its state.</summary>
        public static void Execute(string name)
        {
            GetCommand(name).Replay(null);
        }

        /// <summary>Runs the command with the data a former run stored in its context.</summary>
        public void Replay(string data)
        {
            if (Executing != null)
                Executing(new ExecutionContext { Data = data });
        }

        /// <summary>Lets the command update its state, as the ribbon does before showing it.</summary>
        public void Update()
        {
            if (Updating != null)
                Updating();
        }
    }

    public class SpinBoxState
    {
        public double Value { get; private set; }
        public double MinimumValue { get; private set; }
        public double MaximumValue { get; private set; }

        public static SpinBoxState Create(double value, double minimumValue, double maximumValue)
        {
            return new SpinBoxState { Value = value, MinimumValue = minimumValue, MaximumValue = maximumValue };
        }
    }

    public class ComboBoxState
    {
        public string[] Items { get; private set; }
        public int SelectedIndex { get; private set; }

        public static ComboBoxState CreateFixed(string[] items, int selectedIndex)
        {
            return new ComboBoxState { Items = items, SelectedIndex = selectedIndex };
        }
    }

    public class CommandTextChangedEventArgs : EventArgs { }

    public enum InteractionMode
    {
        Solid,
        Sketch
    }

    public class ToolGuideLayout
    {
        public ToolGuideLayout()
        {
            Buttons = new List<Command>();
        }

        public List<Command> Buttons { get; private set; }

        public void AddButton(Command command)
        {
            Buttons.Add(command);
        }
    }

    public abstract class Tool
    {
        protected Tool(InteractionMode interactionMode)
        {
            InteractionMode = interactionMode;
        }

        public InteractionMode InteractionMode { get; private set; }
        public virtual string OptionsXml { get { return null; } }
        public string StatusText { get; protected set; }
        public Display.Graphic Rendering { get; protected set; }
        public ToolGuideLayout ToolGuideLayout { get; private set; }

        protected void SetToolGuideLayout(ToolGuideLayout layout)
        {
            ToolGuideLayout = layout;
        }

        protected internal virtual void OnInitialize() { }

        /// <summary>Turns what the user picks into what gets selected; null selects nothing.</summary>
        protected internal virtual IDocObject AdjustSelection(IDocObject docObject)
        {
            return docObject;
        }

        protected virtual bool OnClickEvent(System.Drawing.Point cursorPos, Line cursorRay)
        {
            return false;
        }

        protected virtual bool OnDragEvent(System.Drawing.Point cursorPos, Line cursorRay)
        {
            return false;
        }

        protected virtual void OnEnable(bool enable) { }
    }

    public class ContextMenu { }

    public class ContextMenuEventArgs : EventArgs
    {
        public ContextMenu ContextMenu { get; set; }
    }

    public class SelectionResult
    {
        public string Text { get; private set; }
        public ICollection<IDocObject> Objects { get; private set; }

        public static SelectionResult Create(string text, IEnumerable<IDocObject> objects)
        {
            return new SelectionResult { Text = text, Objects = objects.ToList() };
        }
    }

    /// <summary>
    /// The host application: what the add-in registers is kept here for the example and the tests.
    /// </summary>
    public static class Application
    {
        static readonly List<KeyValuePair<Type, Func<IDocObject, ICollection<SelectionResult>>>> selectionHandlers =
            new List<KeyValuePair<Type, Func<IDocObject, ICollection<SelectionResult>>>>();

        static Application()
        {
            OptionsPages = new List<OptionsPage>();
            PropertyDisplays = new List<PropertyDisplay>();
            SheetMetalFormHandlers = new List<SheetMetalFormHandler>();
            FileOpenHandlers = new List<FileOpenHandler>();
            FileSaveHandlers = new List<FileSaveHandler>();
            Scripts = new List<string>();
        }

        public static event EventHandler<ContextMenuEventArgs> ContextMenuOpening;

        public static System.Windows.Forms.IWin32Window MainWindow { get; set; }
        public static List<OptionsPage> OptionsPages { get; private set; }
        public static List<PropertyDisplay> PropertyDisplays { get; private set; }
        public static List<SheetMetalFormHandler> SheetMetalFormHandlers { get; private set; }
        public static List<FileOpenHandler> FileOpenHandlers { get; private set; }
        public static List<FileSaveHandler> FileSaveHandlers { get; private set; }

        /// <summary>Scripts handed to the host: recorded, never run.</summary>
        public static List<string> Scripts { get; private set; }

        public static void RunScript(string path)
        {
            Scripts.Add(path);
        }

        public static void AddOptionsPage(OptionsPage page)
        {
            OptionsPages.Add(page);
        }

        public static void AddSelectionHandler<T>(SelectionHandler<T> handler) where T : class, IDocObject
        {
            selectionHandlers.Add(new KeyValuePair<Type, Func<IDocObject, ICollection<SelectionResult>>>(
                typeof(T), picked => handler.CreateSelectionResults((T)picked)));
        }

        public static void AddPropertyDisplay(PropertyDisplay display)
        {
            PropertyDisplays.Add(display);
        }

        public static void AddSheetMetalFormHandler(SheetMetalFormHandler handler)
        {
            SheetMetalFormHandlers.Add(handler);
        }

        public static void AddFileHandler(FileOpenHandler handler)
        {
            FileOpenHandlers.Add(handler);
        }

        public static void AddFileHandler(FileSaveHandler handler)
        {
            FileSaveHandlers.Add(handler);
        }

        /// <summary>Power selection: what the handlers registered for the picked type offer.</summary>
        public static List<SelectionResult> GetSelectionResults(IDocObject picked)
        {
            return selectionHandlers.Where(h => h.Key.IsInstanceOfType(picked))
                .SelectMany(h => h.Value(picked)).ToList();
        }

        /// <summary>The filter that the host's open and save dialogs build from the handlers.</summary>
        public static string GetFileFilter(IEnumerable<FileHandler> handlers)
        {
            return string.Join("|", handlers.Select(h => string.Format("{0} (*.{1})|*.{1}", h.FileType, h.Extension)));
        }

        /// <summary>The host's options dialog: the page's control, OnLoad, then OnSave on OK.</summary>
        public static System.Windows.Forms.DialogResult ShowOptionsPage(OptionsPage page)
        {
            using (var dialog = new System.Windows.Forms.Form())
            {
                var control = page.CreateControl();
                var ok = new System.Windows.Forms.Button { Text = "OK", DialogResult = System.Windows.Forms.DialogResult.OK, Dock = System.Windows.Forms.DockStyle.Bottom };
                dialog.Text = page.Command.Text;
                dialog.AcceptButton = ok;
                dialog.ClientSize = new Size(control.Width, control.Height + ok.Height);
                control.Dock = System.Windows.Forms.DockStyle.Fill;
                dialog.Controls.Add(control);
                dialog.Controls.Add(ok);
                page.OnLoad(control);
                var result = dialog.ShowDialog(MainWindow);
                if (result == System.Windows.Forms.DialogResult.OK)
                    page.OnSave(control);
                return result;
            }
        }
    }
}

namespace SpaceClaim.Api.V22.Extensibility
{
    public interface IExtensibility
    {
        bool Connect();
        void Disconnect();
    }

    public interface ICommandExtensibility
    {
        void Initialize();
    }

    public interface IRibbonExtensibility
    {
        string GetCustomUI();
    }

    public abstract class AddIn
    {
        /// <summary>Runs Windows Forms code; here the host and the add-in share one thread.</summary>
        public static void ExecuteWindowsFormsCode(Action action)
        {
            action();
        }
    }

    /// <summary>Creates one command and hands its updates and executions to the overrides.</summary>
    public class CommandCapsule
    {
        readonly string name;
        readonly string text;
        readonly Image image;
        readonly string hint;

        public CommandCapsule(string name, string text) : this(name, text, null, null) { }

        public CommandCapsule(string name, string text, Image image, string hint)
        {
            this.name = name;
            this.text = text;
            this.image = image;
            this.hint = hint;
        }

        public Command Command { get; private set; }

        public void Initialize()
        {
            Command command = Command.Create(name);
            command.Text = text;
            command.Image = image;
            command.Hint = hint;
            command.Updating = () => OnUpdate(command);
            // Every execution here gets an empty button rectangle; in SpaceClaim it is the screen
            // rectangle of the ribbon button that was clicked.
            command.Executing = context => OnExecute(command, context, Rectangle.Empty);
            Command = command;
            OnInitialize(command);
        }

        protected virtual void OnInitialize(Command command) { }

        protected virtual void OnUpdate(Command command) { }

        protected virtual void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect) { }
    }

    /// <summary>Data kept in a command's context as XML, so that a replay needs no prompt.</summary>
    public abstract class CommandData<T> where T : CommandData<T>
    {
        public static T FromString(string data)
        {
            if (string.IsNullOrEmpty(data))
                return null;
            using (var reader = new StringReader(data))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        public override string ToString()
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, this);
                return writer.ToString();
            }
        }
    }

    public abstract class OptionsPage
    {
        public abstract Command Command { get; }
        public abstract System.Windows.Forms.Control CreateControl();
        public abstract void OnLoad(System.Windows.Forms.Control pageControl);
        public abstract void OnSave(System.Windows.Forms.Control pageControl);
    }

    public abstract class SelectionHandler<T> where T : class, IDocObject
    {
        public abstract ICollection<SelectionResult> CreateSelectionResults(T selectedObject);
    }

    public abstract class PropertyDisplay
    {
        protected PropertyDisplay(string category, string name)
        {
            Category = category;
            Name = name;
        }

        public string Category { get; private set; }
        public string Name { get; private set; }
        public abstract string GetValue(IDocObject obj);
    }

    public abstract class ReadOnlyPropertyDisplay : PropertyDisplay
    {
        protected ReadOnlyPropertyDisplay(string category, string name) : base(category, name) { }
    }

    public abstract class SimplePropertyDisplay : PropertyDisplay
    {
        protected SimplePropertyDisplay(string category, string name) : base(category, name) { }
        public abstract bool SetValue(IDocObject obj, string value);
    }

    public abstract class FileHandler
    {
        protected FileHandler(string fileType, string extension)
        {
            FileType = fileType;
            Extension = extension;
        }

        public string FileType { get; private set; }
        public string Extension { get; private set; }
    }

    public abstract class FileOpenHandler : FileHandler
    {
        protected FileOpenHandler(string fileType, string extension, string formatName) : base(fileType, extension)
        {
            FormatName = formatName;
        }

        public string FormatName { get; private set; }
        public abstract void OpenFile(string path, Window targetWindow);
    }

    public abstract class FileSaveHandler : FileHandler
    {
        protected FileSaveHandler(string fileType, string extension) : base(fileType, extension) { }
        public abstract void SaveFile(string path);
    }

    public class SheetMetalFormPreview
    {
        public SheetMetalFormPreview(string name, Profile profile)
        {
            Name = name;
            Profile = profile;
        }

        public string Name { get; private set; }
        public Profile Profile { get; private set; }
    }

    public abstract class SheetMetalFormHandler
    {
        public abstract SheetMetalFormPreview CreatePreview();
        public abstract SheetMetalForm CreateForm(DesignFace substrate, Profile profile);
    }
}

namespace SpaceClaim.Api.V22.Unsupported
{
    public static class JournalMethods
    {
        static JournalMethods()
        {
            AutoLoadAddIns = new Dictionary<string, string>();
        }

        /// <summary>Recorded auto-loads: command id to manifest.</summary>
        public static Dictionary<string, string> AutoLoadAddIns { get; private set; }

        public static void RecordAutoLoadAddIn(string id, string manifest)
        {
            AutoLoadAddIns[id] = manifest;
        }
    }

    /// <summary>The host's script runner: records each command it is given and runs nothing.</summary>
    public class ScriptEnvironment
    {
        static readonly ScriptEnvironment instance = new ScriptEnvironment();

        ScriptEnvironment()
        {
            Commands = new List<string>();
        }

        public List<string> Commands { get; private set; }

        public static ScriptEnvironment GetOrCreate(bool visible)
        {
            return instance;
        }

        public bool RunCommand(string command)
        {
            Commands.Add(command);
            return true;
        }
    }
}

namespace SpaceClaim.Api.V22.Display
{
    public class Graphic { }
}

namespace SpaceClaim.Api.V22.UI
{
    // Named by the add-in's using aliases and never used.
    public class Windows { }
    public class Dialogs { }
}

namespace SpaceClaim.Api.V22.UI.Bars
{
    public class CommandBar { }
}

namespace SpaceClaim.Api.V22.UI.Controls
{
    public class ListBox { }
    public class PropertyList { }
    public class Panel { }
    public class MenuButton { }
}
