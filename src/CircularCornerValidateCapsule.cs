/*
 * Turns the corner where two selected design curves meet into a circular arc. The diameter comes
 * from the diameter command's text, read as millimetres and scaled to model metres. OnUpdate
 * enables the command once at least two curves are selected. OnExecute runs
 * CircularCornerValidate, which does all geometry work inside one write block: it finds the
 * curves' meeting point, intersects a circle centred there with each curve, builds the arc, and
 * replaces each original curve by its longer straight piece up to the arc. Afterwards it re-runs
 * the circular corner command so its tool is set again.
 */
#region Using directives
using SpaceClaim.Api.V22;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Modeler;
using SpaceClaim.Api.V22.Unsupported;
using System;
using System.Collections.Generic;
using System.Linq;
using SpaceClaim.Api.V22.Geometry;

using ApplicationUI = SpaceClaim.Api.V22.Application;
using Windows = SpaceClaim.Api.V22.UI.Windows;
using Dialogs = SpaceClaim.Api.V22.UI.Dialogs;
using CommandBar = SpaceClaim.Api.V22.UI.Bars.CommandBar;
using ListBox = SpaceClaim.Api.V22.UI.Controls.ListBox;
using PropertyList = SpaceClaim.Api.V22.UI.Controls.PropertyList;
using Panel = SpaceClaim.Api.V22.UI.Controls.Panel;
using MenuButton = SpaceClaim.Api.V22.UI.Controls.MenuButton;
#endregion

namespace SpaceClaim.Api.V22.Examples
{
    /// <summary>
    /// Represents the capsule that rounds the corner between the two selected curves
    /// with the diameter entered in the tool options.
    /// </summary>
    internal class CircularCornerValidateCapsule : CommandCapsule
    {
        public const string CommandName = "Sheet2D_v25r1.CircularCornerValidate";

        public CircularCornerValidateCapsule() : base(
            CommandName,
            Properties.Resources.CircularCornerValidateText,
            Properties.Resources.ValidateImage,
            Properties.Resources.CircularCornerValidateHint) 
        {
        }
        /// <summary>
        /// Called when we need to update the runtime state of the command.
        /// </summary>
        /// <param name="command"></param>
        protected override void OnUpdate(Command command)
        {
            Window window = Window.ActiveWindow;
            // The corner needs two selected curves.
            command.IsEnabled = window != null && window.ActiveContext.Selection.Count(o => o is IDesignCurve) >= 2;
        }

        /// <summary>
        /// Executes the selected command.  The command replaces the corner between
        /// the two selected curves with an arc.
        /// </summary>
        /// <param name="command"></param>
        /// <param name="context"></param>
        /// <param name="buttonRect"></param>
        protected override void OnExecute(Command command, ExecutionContext context, System.Drawing.Rectangle buttonRect)
        {
            CircularCornerValidate();
        }

        /// <summary>
        /// Creates the corner arc and trims the two selected curves
        /// </summary>

        private static void CircularCornerValidate()
        {
           // All document changes happen inside this task so they form one undoable step named
           // after the command. The task reads the active window itself rather than receiving it
           // from OnExecute.
           WriteBlock.ExecuteTask(CommandName, (Task)(() =>
            {
                Window window = Window.ActiveWindow;
                Part rootPart = window.Document.MainPart;
                ICollection<IDocObject> selections = window.ActiveContext.Selection;
                // The text is divided by 1000 to turn millimetres into the API's metres. The
                // default text "5" gives 0.005, so the circle below has radius 0.0025.
                double
                    douille = ( ( (double.Parse(CircularCornerTextBox.Command.Text))/1000.0)) ;
                List<IDocObject> selects = new List<IDocObject>();
                // Non-curve objects are dropped, so selects holds only curves, in the selection's
                // enumeration order.
                foreach (IDocObject iDocObject in selections)
                {
                    if (iDocObject is IDesignCurve) selects.Add(iDocObject);
                }
                // At least two curves must be selected, as OnUpdate makes sure. The first selected
                // curve gives the colour copied onto every new curve.
                IDesignCurve designCurveOne = selects[0] as IDesignCurve;
                IDesignCurve designCurveTwo = selects[1] as IDesignCurve;

                // The colour is read once, before the first curve is deleted, and is reused for
                // every curve created below.
                System.Drawing.Color? curveStyle = designCurveOne.Master.GetColor(null);

                // GetGeometry gives the underlying unbounded curve, so the meeting point is found
                // even when the trimmed segments stop short of each other.
                Curve geomCurveOne = ((IShape)designCurveOne.Shape).GetGeometry<Curve>();
                Curve geomCurveTwo = ((IShape)designCurveTwo.Shape).GetGeometry<Curve>();


                // The trimmed shapes keep the segments' ends and are used below to intersect and
                // split within the drawn extent.
                ITrimmedCurve tcOne = designCurveOne.Shape;
                ITrimmedCurve tcTwo = designCurveTwo.Shape;

                ////////// Trouver les points d'intersections des deux courbures pour localiser le congé//////////////

                IEnumerable<IntPoint<CurveEvaluation, CurveEvaluation>> intArretes = geomCurveOne.IntersectCurve(geomCurveTwo);
                List<IntPoint<CurveEvaluation, CurveEvaluation>> intArretes1 = new List<IntPoint<CurveEvaluation, CurveEvaluation>>();
                foreach (IntPoint<CurveEvaluation, CurveEvaluation> iArrete in intArretes)
                {
                    intArretes1.Add(iArrete);
                }
                // The first intersection is taken as the corner; two straight lines that are not
                // parallel meet at exactly one point.
                Point pArret1 = intArretes1[0].Point;

                // A frame at the corner with X and Y axes puts the circle below in a plane
                // parallel to XY.
                Frame frArret1 = Frame.Create(pArret1, Direction.DirX, Direction.DirY);
                Plane Plane_Selection = Plane.PlaneXY;

                List<IDatumPlane> dps = new List<IDatumPlane>();
                ICollection<DatumPlane> dpsr = rootPart.DatumPlanes;
                foreach (IDatumPlane dp in dpsr)
                {
                    dps.Add(dp);
                }
                // The new curves go on the first datum plane, or in the main part when it has none.
                IDesignCurveParent curveParent = dps.Count > 0 ? (IDesignCurveParent)dps[0] : rootPart;

                // Calculer le point extérieur du congé
                ScriptEnvironment scriptEnvironment = ScriptEnvironment.GetOrCreate(false);
                // la création du rayon est intimement liée au plan ou il est dessiné
                Boolean setBore1 = scriptEnvironment.RunCommand(@"datumToActivate = Selection.Create(GetRootPart().DatumPlanes[0])");
                // These script commands select the root part's first datum plane and activate it
                // as the sketch plane, by index 0, matching the parent chosen above.
                Boolean setBore2 = scriptEnvironment.RunCommand(@"result = SketchPlane.ActivateDatum(Selection.Create(GetRootPart().DatumPlanes[0]))");


                // The full circle of radius douille/2 is centred on the corner, so where each
                // trimmed curve crosses it lies half the diameter from the corner.
                ITrimmedCurve exterieurCongeTrimmed_cercle1 = CurveSegment.Create(Circle.Create(frArret1, douille / 2.0));
                ICollection<IntPoint<CurveEvaluation, CurveEvaluation>> intcerclea_exterieurea = tcOne.IntersectCurve(exterieurCongeTrimmed_cercle1);
                List<IntPoint<CurveEvaluation, CurveEvaluation>> intcerclea_exterieurTest = new List<IntPoint<CurveEvaluation, CurveEvaluation>>();
                foreach (IntPoint<CurveEvaluation, CurveEvaluation> iArrete in intcerclea_exterieurea)
                {
                    intcerclea_exterieurTest.Add(iArrete);
                }
                // Only the first crossing is used for each curve.
                Point pExtramiteTest1 = intcerclea_exterieurTest[0].Point;

                ICollection<IntPoint<CurveEvaluation, CurveEvaluation>> intcerclea_exterieureb = tcTwo.IntersectCurve(exterieurCongeTrimmed_cercle1);
                List<IntPoint<CurveEvaluation, CurveEvaluation>> intcerclea_exterieurTest2 = new List<IntPoint<CurveEvaluation, CurveEvaluation>>();
                foreach (IntPoint<CurveEvaluation, CurveEvaluation> iArrete in intcerclea_exterieureb)
                {
                    intcerclea_exterieurTest2.Add(iArrete);
                }
                Point pExtramiteTest2 = intcerclea_exterieurTest2[0].Point;

                /////////////Définition des arcs possibles de convergence///////////////
                Point E1 = intArretes1[0].Point;
                // E1 is the corner, and E2 and E3 are the circle crossings on the first and second
                // curve.
                Point E2 = intcerclea_exterieurTest[0].Point;
                Point E3 = intcerclea_exterieurTest2[0].Point;


                var arcsCongee = new List<ITrimmedCurve>();
                // The two candidates are built about opposite normals, so they sweep the circle in
                // opposite senses and split it between them. For a right-angle corner with the
                // default 5 mm, the circumference is about 0.0157, so one arc is about 0.0039 long
                // and the other about 0.0118.
                ITrimmedCurve cd_arc1 = CurveSegment.CreateArc(E1, E2, E3, -Direction.DirZ);
                ITrimmedCurve cd_arc2 = CurveSegment.CreateArc(E1, E2, E3, Direction.DirZ);

                ////////// Décupage  //////////
                if (cd_arc1.Length > cd_arc2.Length)
                {
                    // The longer arc is kept; in the example above, the arc of about 0.0118
                    // becomes the new corner.
                    arcsCongee.Add(cd_arc1);

                }
                if (cd_arc1.Length < cd_arc2.Length)
                {
                    arcsCongee.Add(cd_arc2);
                }

                // The first kept arc is created as a design curve in the chosen parent, with the
                // first curve's colour.
                IDesignCurve designCurveThree = DesignCurve.Create(curveParent, arcsCongee[0]);
                designCurveThree.Master.SetColor(null, curveStyle);

                // Each original trimmed curve is intersected with the kept arc to get the point
                // where it will now stop.
                IEnumerable<IntPoint<CurveEvaluation,CurveEvaluation>> new_arrete1 = tcOne.IntersectCurve(arcsCongee[0]);
                List<IntPoint<CurveEvaluation,CurveEvaluation>> new_arrete11 = new List<IntPoint<CurveEvaluation, CurveEvaluation>>();
                foreach (IntPoint<CurveEvaluation,CurveEvaluation> iArrete in new_arrete1)
                {
                    new_arrete11.Add(iArrete);
                }
                Point newPA1 = new_arrete11[0].Point;
                IEnumerable<IntPoint<CurveEvaluation,CurveEvaluation>> new_arrete2 = tcTwo.IntersectCurve(arcsCongee[0]);
                List<IntPoint<CurveEvaluation,CurveEvaluation>> new_arrete22 = new List<IntPoint<CurveEvaluation, CurveEvaluation>>();
                foreach (IntPoint<CurveEvaluation,CurveEvaluation> iArrete in new_arrete2)
                {
                    new_arrete22.Add(iArrete);
                }
                Point newPA2 = new_arrete22[0].Point;

                // Each curve's start and end are paired with its new point to give two straight
                // candidate pieces.
                Point designCurveOne_start = tcOne.StartPoint;
                Point designCurveOne_end = tcOne.EndPoint;
                Point designCurveTwo_start = tcTwo.StartPoint;
                Point designCurveTwo_end = tcTwo.EndPoint;

                var curve1_split = CurveSegment.Create(designCurveOne_start, newPA1);
                var curve2_split = CurveSegment.Create(designCurveOne_end, newPA1);
                var curve3_split = CurveSegment.Create(designCurveTwo_start, newPA2);
                var curve4_split = CurveSegment.Create(designCurveTwo_end, newPA2);

                // The longer piece of each curve is kept and the shorter piece is dropped. For a
                // line from (0,0) to (0.1,0) cut at (0.0025,0), the start piece is 0.0025 and the
                // end piece 0.0975, so the end piece is created.
                if (curve1_split.Length > curve2_split.Length)
                {
                    IDesignCurve designCurveFour = DesignCurve.Create(curveParent, curve1_split);
                    designCurveFour.Master.SetColor(null, curveStyle);
                }
                if (curve1_split.Length < curve2_split.Length)
                {
                    IDesignCurve designCurveFive = DesignCurve.Create(curveParent, curve2_split);
                    designCurveFive.Master.SetColor(null, curveStyle);
                }
                if (curve3_split.Length > curve4_split.Length)
                {
                    IDesignCurve designCurveSix = DesignCurve.Create(curveParent, curve3_split);
                    designCurveSix.Master.SetColor(null, curveStyle);
                }
                if (curve3_split.Length < curve4_split.Length)
                {
                    IDesignCurve designCurveSeven = DesignCurve.Create(curveParent, curve4_split);
                    designCurveSeven.Master.SetColor(null, curveStyle);
                }

                // The originals are deleted only after all replacements exist, because their
                // shapes were needed up to this point.
                designCurveOne.Delete();
                designCurveTwo.Delete();
                // The window is returned to Solid mode after the datum plane was activated as a
                // sketch plane above.
                window.InteractionMode = InteractionMode.Solid;
            }));
        // This runs outside the write block; re-executing the circular corner command sets its
        // curve-selecting tool again for the next pair of curves.
        Command.Execute(CircularCornerCapsule.CommandName);
        }

    }
}
