/*
 * For each selected design curve, creates two straight segments, one at each end, running from the
 * end point to a point further along the curve, then runs the Sheet2D_v25r1.MoveToMarquageLayer
 * command on them. Saved settings choose how far in that point lies: either as a ratio of the
 * curve's parameter range or as a length in millimetres. OnUpdate enables the command only when
 * the licence or trial check passes and the selection is not empty. Selected objects that are not
 * design curves are skipped when it runs.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using SpaceClaim.Api.V22.Examples.Properties;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using Color = System.Drawing.Color;
using SpaceClaim.Api.V22;
using System.Collections.Generic;
using System.Windows;
using Point = SpaceClaim.Api.V22.Geometry.Point;
using Rectangle = System.Drawing.Rectangle;
using SpaceClaim.Api.V22.Modeler;
using SpaceClaim.Api.V22.UnifiedData;
using SpaceClaim.Api.V22.Unsupported;
using Axis2D = SpaceClaim.Api.V22.Geometry.Axis2D;
using Rectangle2D = SpaceClaim.Api.V22.Geometry.Rectangle2D;
using Point2D = SpaceClaim.Api.V22.Geometry.Point2D;
using Vector2D = SpaceClaim.Api.V22.Geometry.Vector2D;
using SpaceClaim.Api.V22.Scripting;
using System.IO;

namespace SpaceClaim.Api.V22.Examples
{
    class CutBendExtremityCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.CutBendExtremity";
             
        public CutBendExtremityCapsule() : base(
          CommandName,
          Resources.CutBendExtremityText,
          Resources.CutBendExtremity,
          Resources.CutBendExtremityHint)
        { }

      
        protected override void OnInitialize(Command command)
        {
            command.IsEnabled = false;

        }

        protected override void OnUpdate(Command command)
        {
            // The command is reset to disabled first, so a failed check or a swallowed
            // LexActivatorException keeps it off.
            command.IsEnabled = false;
            try
            {
                Cryptlex.LexActivator.SetProductData("<PRODUCT_DATA>");
                Cryptlex.LexActivator.SetProductId("<PRODUCT_ID>", Cryptlex.LexActivator.PermissionFlags.LA_USER);
                
                int status = Cryptlex.LexActivator.IsLicenseGenuine();
                int trialstatus = Cryptlex.LexActivator.IsTrialGenuine();
                // The non-short-circuit | calls both checks, and 0, the success code, from either
                // one is enough.
                if (status == 0 | trialstatus == 0)
                {
                    // The count covers the whole selection, so any selected object, curve or not,
                    // enables the command.
                    command.IsEnabled = SelectedDesignCurve.Count > 0;
                }
            }
            catch (Cryptlex.LexActivatorException) { }
        }

        protected override void OnExecute(Command command, ExecutionContext context, Rectangle buttonRect)
        {
            // Retrieves the currently active window
            Window activeWindow = Window.ActiveWindow;

            // Retrieves the document's root part object. In SpaceClaim, Part objects define 
            // the scope of objects such as coordinate systems, shapes, or part definitions.
            Part rootPart = activeWindow.Document.MainPart;
            
            ICollection<IDocObject> selection = activeWindow.ActiveContext.Selection;
            List<IDocObject> listCurves = new List<IDocObject>();

            foreach (IDocObject Selected in selection)
            {
                IDesignCurve SelectedCurve = Selected as IDesignCurve;
                if (SelectedCurve == null)
                    continue;
                Color? SelectedCurveColor = SelectedCurve.Master.GetColor(null);
                Curve curve = SelectedCurve.Shape.GetGeometry<Curve>();
                ITrimmedCurve curveExt = SelectedCurve.Shape;
                var curveLength = curveExt.Bounds.Span;
                // The end points come from the trimmed shape, so each new segment starts exactly
                // at one end of the visible curve.
                Point startPointTemp = curveExt.StartPoint;
                Point endPointTemp = curveExt.EndPoint;
                Point pointA = Point.Origin;
                Point pointB = Point.Origin;
                // The mode is chosen by comparing the setting with resource strings. If it matches
                // neither, pointA and pointB stay at the origin and both segments run from the
                // curve's ends to the origin.
                if (Properties.Settings.Default.comboBoxCutBendLength == Resources.Ratio)
                {
                    // Double.Parse uses the current culture and throws on empty or malformed text.
                    // The ratio is the share of the curve's parameter range cut at each end: with
                    // 0.1, a line of length 0.1 is cut 0.01 from each end.
                    double Ratio = Double.Parse(Properties.Settings.Default.textBoxCutBendLength);
                    startPointTemp = curveExt.StartPoint;
                    endPointTemp = curveExt.EndPoint;
                    // Example: with parameter bounds 0 to 2 and a ratio of 0.1, the inner points
                    // are evaluated at parameters 0.2 and 1.8.
                    pointA = curve.Evaluate(curveExt.Bounds.Start + curveExt.Bounds.Span * Ratio).Point;
                    pointB = curve.Evaluate(curveExt.Bounds.End - curveExt.Bounds.Span * Ratio).Point;
                }

                if(Properties.Settings.Default.comboBoxCutBendLength == Resources.Length)
                {    
                    // The setting is in millimetres and is scaled to metres here: 5 becomes 0.005.
                    // The length along the curve is turned into its share of the parameter range.
                    double Length = Double.Parse(Properties.Settings.Default.textBoxCutBendLength) * 0.001;
                Interval TEMPINTERVAL = Interval.Create(curveExt.Bounds.Start, Length);
                
                    // The cut length divided by the curve length scales the span. A 5 mm cut on a
                    // 50 mm curve with a span of 2 moves the parameter by 0.2 from each end, which
                    // matches the distance along the curve only where the parameter grows in step
                    // with length.
                    pointA = curve.Evaluate(curveExt.Bounds.Start + curveExt.Bounds.Span * Length / curveExt.Length).Point;
                    pointB = curve.Evaluate(curveExt.Bounds.End - curveExt.Bounds.Span * Length / curveExt.Length).Point;
                }
                // Both segments are created in the document's main part, whatever part the
                // selected curve belongs to.
                DesignCurve DesignCurveA = DesignCurve.Create(rootPart, CurveSegment.Create(startPointTemp, pointA));
                DesignCurve DesignCurveB = DesignCurve.Create(rootPart, CurveSegment.Create(endPointTemp, pointB));

                // listCurves is never cleared between curves, so the selection handed to the
                // command holds every segment made so far in this run.
                listCurves.Add(DesignCurveB);
                listCurves.Add(DesignCurveA);

                Window.ActiveWindow.ActiveContext.Selection = listCurves;
                // The called command acts on the window selection that was set on the line above.
                Command.Execute("Sheet2D_v25r1.MoveToMarquageLayer");
            }
        }





        //GET SELECTED DESIGNCURVES IN ACTIVE WINDOW
        private static ICollection<IDocObject> SelectedDesignCurve
            {
                // Returns the whole current selection, of any object type, or an empty array when
                // no window is open.
                get

                {
                    Window activeWindow = Window.ActiveWindow;
                    if (activeWindow != null)
                        return activeWindow.ActiveContext.Selection;
                    return new IDesignCurve[0];
                }
            }




    }

}
