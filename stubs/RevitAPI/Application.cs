// Stand-in for the CAD host's application objects (Autodesk.Revit.UI and ApplicationServices):
// the add-in's view of the running host, its library paths and its task dialog.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new();

        public IDictionary<string, string> GetLibraryPaths() => new Dictionary<string, string>(_libraryPaths);

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication(ControlledApplication controlledApplication)
    {
        public ControlledApplication ControlledApplication { get; } = controlledApplication;
    }

    /// <summary>
    /// There is no window here: the dialog's title and text go to the console.
    /// </summary>
    public static class TaskDialog
    {
        public static void Show(string title, string mainInstruction)
        {
            Console.WriteLine(title + ": " + mainInstruction);
        }
    }
}

namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Wood,
        Steel,
        Concrete
    }
}
