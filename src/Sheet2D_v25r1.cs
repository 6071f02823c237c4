/*
 * Add-in entry point. On connect it records an auto-load entry. On initialise it initialises each
 * command capsule, then registers an options page, two selection handlers, two property displays,
 * two sheet-metal form handlers and two file handlers with the host. The ribbon layout comes from
 * a resource, and the capsule array gives its tab, group and label IDs their text and ties its
 * buttons to the command classes. The nested selection handlers add extra pick groups: bends no
 * larger than the picked one, and forms of the same runtime type.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SpaceClaim.Api.V22.Extensibility;
using SpaceClaim.Api.V22.Geometry;
using Point = SpaceClaim.Api.V22.Geometry.Point;
using Path = SpaceClaim.Api.V22.Geometry.Path;
using Application = SpaceClaim.Api.V22.Application;
using Window = SpaceClaim.Api.V22.Window;
using Command = SpaceClaim.Api.V22.Command;
using DocumentOptions = SpaceClaim.Api.V22.DocumentOptions;
using Logger = SpaceClaim.Api.V22.Logger;
using SuspendToken = SpaceClaim.Api.V22.SuspendToken;
using SpaceClaim.Api.V22.Examples.Properties;
using Cryptlex;

namespace SpaceClaim.Api.V22.Examples
{
  public class Sheet2D_v25r1 : AddIn, IExtensibility, ICommandExtensibility, IRibbonExtensibility
  {
    public bool Connect()
    {
      // Records an auto-load entry keyed by the ribbon tab ID, with the manifest info from
      // resources. Returning true lets the host go on loading the add-in.
      Unsupported.JournalMethods.RecordAutoLoadAddIn("Sheet2D_v25r1.RibbonTab", Resources.AddInManifestInfo);

      return true;
    }

    public void Disconnect()
    {
    }

    public void Initialize()
    {
      // Each capsule is initialised here, before any of the registrations below.
      foreach (CommandCapsule capsule in capsules)
        capsule.Initialize();

      Application.ContextMenuOpening += Application_ContextMenuOpening;

      Application.AddOptionsPage(new ExportOptionsPage());

      Application.AddSelectionHandler<ICylindricalBend>(new BendSelectionHandler());
      Application.AddSelectionHandler<ISheetMetalForm>(new FormSelectionHandler());

      Application.AddPropertyDisplay(new AreaProperty());
      Application.AddPropertyDisplay(new DiameterProperty());
      // Each handler added here supplies its own preview and its own way of creating a form.
      Application.AddSheetMetalFormHandler(new StarFormHandler());
      Application.AddSheetMetalFormHandler(new TemplateFormHandler());
      // The open and save handlers share the ban extension.
      Application.AddFileHandler(new ExportFileOpenHandler());
      Application.AddFileHandler(new ExportFileSaveHandler());
    }

    /// <summary>
    /// The handler reads the menu being opened but leaves it unchanged.
    /// </summary>
    static void Application_ContextMenuOpening(object sender, ContextMenuEventArgs e)
    {
      ContextMenu contextMenu = e.ContextMenu;
    }

    public string GetCustomUI()
    {
      // The ribbon markup comes from resources, and its command IDs must match the names carried
      // by the capsules.
      return Resources.Ribbon;

    }

    /// <summary>
    /// Entries built from an ID and a text only give ribbon tabs, groups and labels their text. The
    /// derived capsules carry the command behaviour, the Export command's among them.
    /// </summary>
    private readonly CommandCapsule[] capsules =
    {
      new CommandCapsule("Sheet2D_v25r1.RibbonTab", Resources.RibbonTabText),
      new CommandCapsule("Sheet2D_v25r1.PartGroup", Resources.PartGroupText),
      new CommandCapsule("Sheet2D_v25r1.LayerTab", Resources.LayerTabText),
      new CommandCapsule("Sheet2D_v25r1.SaveTab", Resources.SaveTabText),
      new CommandCapsule("Sheet2D_v25r1.groupBox1", Resources.groupBox1Text),
      new CommandCapsule("Sheet2D_v25r1.radioButton1", Resources.radioButton1Text),
      new CommandCapsule("Sheet2D_v25r1.radioButton2", Resources.radioButton2Text),
      new CommandCapsule("Sheet2D_v25r1.radioButton4", Resources.radioButton4Text),
      new CommandCapsule("Sheet2D_v25r1.radioButton5", Resources.radioButton5Text),
      new CommandCapsule("Sheet2D_v25r1.label2", Resources.label2Text),
      new CommandCapsule("Sheet2D_v25r1.radioButton6", Resources.radioButton6Text),
      new CommandCapsule("Sheet2D_v25r1.radioButton3", Resources.radioButton3Text),
      new CommandCapsule("Sheet2D_v25r1.CB_calque_deplie", Resources.CB_calque_deplieText),
      new CommandCapsule("Sheet2D_v25r1.CalqueColorText" , Resources.CalqueColorText),
      new CommandCapsule("Sheet2D_v25r1.MarquageColorText" , Resources.MarquageColorText),
      new CommandCapsule("Sheet2D_v25r1.MarquageOptionsText" , Resources.MarquageOptionsText),
      new CommandCapsule("Sheet2D_v25r1.CircularCornerDiameterText" , Resources.CircularCornerDiameterText),
      new CommandCapsule("Sheet2D_v25r1.InfoTab", Resources.InfoTabText),
      new CommandCapsule("Sheet2D_v25r1.Dxf", Resources.DxfText),
      new CommandCapsule("Sheet2D_v25r1.Layer", Resources.LayerText),
      new CommandCapsule("Sheet2D_v25r1.Part", Resources.PartText),
      new ExportCapsule(),
      new activationCapsule(),
      new CircularCornerCapsule(),
      new CircularCornerValidateCapsule(),
      new FillCornerCapsule(),
      new MoveToCutLayerCapsule(),
      new MoveToMarquageLayerCapsule(),
      new SaveAsDXFCapsule(),
      new SuppressColorCurvesCapsule(),
      new AddColorEdgesCapsule(),
      new MultiDXFCapsule(),
      new MultiDXFValidateCapsule(),
      new CutBendExtremityCapsule()
    };

    /// <summary>
    /// For a picked cylindrical bend, offers one selection group holding every bend under the same
    /// parent whose inner radius is at most the picked one's.
    /// </summary>
    class BendSelectionHandler : SelectionHandler<ICylindricalBend>
    {

        public override ICollection<SelectionResult> CreateSelectionResults(ICylindricalBend selectedObject)
        {

            var designBend = new List<IDocObject>();
            foreach (var bend in selectedObject.Parent.GetChildren<ICylindricalBend>())
            {

                // CompareLengths gives a result of zero or less when the bend's radius is at most
                // the picked radius within tolerance. With a 3 mm bend picked, 2 mm and 3 mm bends
                // join the group and a 4 mm bend does not.
                if (Accuracy.CompareLengths(bend.InnerRadius, selectedObject.InnerRadius) <= 0)
                    designBend.Add(bend);
            }
            // If no bend qualifies, no group is offered.
            if (!designBend.Any())
                return Array.Empty<SelectionResult>();

            // The radius is formatted in the window's length units for the group's label.
            var length = Window.ActiveWindow.Units.Length.Format(selectedObject.InnerRadius);
            var result = SelectionResult.Create($"Bends smaller than or equal to {length}", designBend);
            return new[] { result };

        }
    }

    /// <summary>
    /// For a picked sheet-metal form, offers one group holding every form under the same parent
    /// with exactly the same runtime type.
    /// </summary>
    class FormSelectionHandler : SelectionHandler<ISheetMetalForm>
    {

        public override ICollection<SelectionResult> CreateSelectionResults(ISheetMetalForm selectedObject)
        {

            var designForm = new List<IDocObject>();
            foreach (var Form in selectedObject.Parent.GetChildren<ISheetMetalForm>())
            {

                // The exact type comparison means an instance of a subclass does not match its
                // base class.
                if (Form.GetType() == selectedObject.GetType())
                    designForm.Add(Form);
            }

            // A result is returned even when the list is empty.
            var result = SelectionResult.Create("All forms of same type", designForm);
            return new[] { result };

        }
    }


  }
}
