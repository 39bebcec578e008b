// Plays the host's part: calls the add-in's jobs on literal input and prints what comes back.
using System.Drawing;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MitaLio.Geometry;
using MitaLio.Revit.FramingExtensions4D;
using MitaLio.Revit.FramingExtensions4D.Classes.DataClasses;
using MitaLio.Revit.FramingExtensions4D.Forms;
using MitaLio.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc;
using MitaLio.Revit.Extentions.Forms;
using MitaLio.Utilities.AppDomainUtils;
using MitaLio.Utilities.ColorUtilities;

Color colour = ColorRGB.FromHSL(0.5, 1.0, 0.5);
Console.WriteLine($"HSL(0.5, 1, 0.5) -> {colour}");

// This product folder under the temp path is used for the settings setup and again as the library
// root below.
string product = Path.Combine(Path.GetTempPath(), "MitaLioExample");
ConfigAppDomain.InitAppDomain("en", product, "Settings", "https://help.invalid/");
// The file is named without a folder; the printed line shows the full path ApplicationData gives
// for it. The cast matches the type passed to DeserializeXml.
ApplicationData.SerializeXml(new List<string> { "wall", "floor" }, "hosts.xml");
var hosts = (List<string>)ApplicationData.DeserializeXml(typeof(List<string>), "hosts.xml");
Console.WriteLine($"Saved {ApplicationData.GetFilePath("hosts.xml")} and read back: {string.Join(", ", hosts)}");

// The new ControlledApplication starts with no library paths.
UIControlledApplication application = new UIControlledApplication(new ControlledApplication());
ApplicationData.SetLibraryPaths(application, "Framing", Path.Combine(product, "Library"));
// GetLibraryPaths returns a copy, so the loop reads a snapshot of the stored paths.
foreach (var path in application.ControlledApplication.GetLibraryPaths())
    Console.WriteLine($"Library path: {path.Key} = {path.Value}");

// The first two lines share both end points in the same order, and the third ends at (0, 4, 0).
// The set keeps one line for each group that the comparer deems equal.
HashSet<Line> lines = new HashSet<Line>(new LineComparer())
{
    Line.CreateBound(new XYZ(0, 0, 0), new XYZ(3, 0, 0)),
    Line.CreateBound(new XYZ(0, 0, 0), new XYZ(3, 0, 0)),
    Line.CreateBound(new XYZ(0, 0, 0), new XYZ(0, 4, 0)),
};
Console.WriteLine($"Three lines, two of them equal, leave {lines.Count} distinct");

FailureMessageAccessor failure = new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB, []);
FailureProcessingResult result = new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor([failure]));
Console.WriteLine($"A failed type creation gives: {result}");

// Set before the tree and the tab are built; from here on IsRoof is false and GetFrameHostString
// gives "Floor".
GLOBAL_STATE.FRAME_HOST_TYPE = GLOBAL_STATE.FRAME_HOST_TYPES.FLOOR;
TreeNodesInfoVM floor = new TreeNodesInfoVM(FrameHostType.FloorFrame);
foreach (TreeNodeInfoVM node in new[] { floor.WallFraming, floor.Nogging, floor.DoorFraming })
    Console.WriteLine($"Floor tree node: {node.DisplayName} (preview {node.PreviewResourceImage}, shown {node.IsVisible})");

CncNailingTab tab = new CncNailingTab();
Console.WriteLine($"{tab.DisplayName} tab on a floor: {tab.TabInnerImage} and {tab.TabOutterImage}");
