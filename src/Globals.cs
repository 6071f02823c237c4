/*
 * Holds paths derived from the add-in assembly's location and runs Python scripts through the
 * host. One method writes script text to a file and then runs that file; the other runs an
 * existing file.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using SpaceClaim.Api.V22.Modeler;
using Point = SpaceClaim.Api.V22.Geometry.Point;
using Path = SpaceClaim.Api.V22.Geometry.Path;
using Application = SpaceClaim.Api.V22.Application;
using Window = SpaceClaim.Api.V22.Window;
using Command = SpaceClaim.Api.V22.Command;
using DocumentOptions = SpaceClaim.Api.V22.DocumentOptions;
using Logger = SpaceClaim.Api.V22.Logger;
using SuspendToken = SpaceClaim.Api.V22.SuspendToken;
using System.Windows;
using Cryptlex;


static class GlobalConstants
{
    /// <summary>
    /// The static fields are computed once, when the class is first used.
    /// </summary>
    public static string DllPath = Assembly.GetExecutingAssembly().Location;
    /// <summary>
    /// AddInDir ends with a backslash so names can be appended: for an assembly in folder D,
    /// DefaultTempPyPath is D\Python\TempCodeFile.py.
    /// </summary>
    public static string AddInDir = System.IO.Path.GetDirectoryName(DllPath) + "\\";
    public static string PyPath = AddInDir + "Python\\" ;
    public static string DefaultTempPyPath = PyPath+  @"TempCodeFile.py";
}

static class PythonRunner
{
    /// <summary>
    /// StreamWriter throws ArgumentException on an empty path, so callers must pass a real path
    /// such as DefaultTempPyPath. Any existing file at that path is overwritten.
    /// </summary>
    public static void RunPythonScript(string Cmd, string PyFilePath = "")
    {
        StreamWriter writer = new StreamWriter(PyFilePath);
        writer.Write(Cmd);
        // The writer is closed before RunScript, so the full text is flushed to disk when the
        // script is read.
        writer.Close();
        Application.RunScript(PyFilePath);

    }
    public static void RunPythonFile(string PyFilePath)
    {
        Application.RunScript(PyFilePath);
    }
}
