/*
 * Exercises the static ApplicationData helpers. They turn a bare file name into a path under a
 * product folder taken from AppDomain session values, settle clashes with existing files, read and
 * write objects as XML, and register library paths with the host. The constructor points the
 * product at a fresh temporary folder with sub-product "Sub", so settings.xml resolves to that
 * folder's Sub/settings.xml, and Dispose removes the folder again.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using MitaLio.Utilities.AppDomainUtils;
using Xunit;
using static MitaLio.Utilities.AppDomainUtils.ApplicationData;

namespace MitaLio.Tests;

public class Settings
{
    public string Name { get; set; }
    public int Count { get; set; }
}

/// <summary>
/// Every test points the product folder at a folder of its own, so nothing lands in the user's
/// real settings.
/// </summary>
public class ApplicationDataTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets a folder name of its own.
    /// </summary>
    private readonly string _product = Path.Combine(Path.GetTempPath(), "MitaLioTests" + Guid.NewGuid().ToString("N"));

    public ApplicationDataTests()
    {
        ConfigAppDomain.SetValue("ApplicationData_ProductH77", _product);
        ConfigAppDomain.SetValue("ApplicationData_SubProductH77", "Sub");
        // The session values are shared by all tests, so the CLT value is reset in case an earlier
        // test left one.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH77CLT", "");
    }

    public void Dispose()
    {
        if (Directory.Exists(_product))
            Directory.Delete(_product, true);
    }

    /// <summary>
    /// Option None gives the plain path; the file is then created with text that is not XML, which
    /// the clash and unreadable-file tests rely on.
    /// </summary>
    private string Existing(string name)
    {
        string path = GetFileName(name, FileExistsAction.None);
        File.WriteAllText(path, "old");
        return path;
    }

    [Fact]
    public void SavesAndReadsBackASettingsObject()
    {
        SerializeXml(new Settings { Name = "walls", Count = 3 }, "settings.xml");

        Settings read = (Settings)DeserializeXml(typeof(Settings), "settings.xml");
        Assert.Equal("walls", read.Name);
        Assert.Equal(3, read.Count);
        Assert.True(File.Exists(Path.Combine(_product, "Sub", "settings.xml")));
    }

    [Fact]
    public void EachFileExistsActionTreatsTheExistingFile()
    {
        // Traced on an existing a.xml: None returns it untouched; AddIndex picks the first free
        // numbered name (a1, then a2 once a1 exists) and leaves a.xml alone; DeleteOrAddIndex and
        // Delete remove it and return the original path.
        string path = Existing("a.xml");
        Assert.Equal(path, GetFileName("a.xml", FileExistsAction.None));
        Assert.True(File.Exists(path));

        Assert.EndsWith("a1.xml", GetFileName("a.xml", FileExistsAction.AddIndex));
        Assert.True(File.Exists(path));
        File.WriteAllText(Path.Combine(_product, "Sub", "a1.xml"), "taken");
        Assert.EndsWith("a2.xml", GetFileName("a.xml", FileExistsAction.AddIndex));

        Assert.Equal(path, GetFileName("a.xml", FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(path));

        Existing("a.xml");
        Assert.Equal(path, GetFileName("a.xml", FileExistsAction.Delete));
        Assert.False(File.Exists(path));

        string folder = Path.Combine(_product, "Folder");
        // WriteAllText needs the Walls folder to exist, so this also shows that
        // GetFileNameInFolder creates it under the given folder rather than the product folder.
        File.WriteAllText(GetFileNameInFolder("Walls\\a.xml", folder, FileExistsAction.None), "old");
        Assert.Equal(Path.Combine(folder, "Walls", "a1.xml"), GetFileNameInFolder("Walls\\a.xml", folder, FileExistsAction.AddIndex));
    }

    [Fact]
    public void SubfoldersInTheNameAreCreatedAndBadCharactersReplaced()
    {
        // Backslashes in the name become subfolders under the sub-product folder, and '?' becomes
        // '_'.
        string path = GetFileName("Walls\\Types\\a?b.xml", false);

        Assert.True(Directory.Exists(Path.Combine(_product, "Sub", "Walls", "Types")));
        Assert.EndsWith("a_b.xml", path);
    }

    [Fact]
    public void StaticFolderKeyServesTheCltSubProduct()
    {
        // With sub-product CLT and a StaticFolder key, files go to the folder that key names
        // rather than to one named after the sub-product.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH77", "CLT");
        ConfigAppDomain.SetValue("ApplicationData_SubProductH77StaticFolder", "Static");

        SerializeXml(new Settings(), "clt.xml");
        Assert.True(File.Exists(Path.Combine(_product, "Static", "clt.xml")));
    }

    [Fact]
    public void PreservedDatesSurviveARewrite()
    {
        string path = GetFileName("dated.xml", false);
        SerializeXmlWithPath(new Settings { Name = "first" }, path);
        DateTime written = new DateTime(2020, 5, 4, 3, 2, 1);
        File.SetLastWriteTime(path, written);

        // The rewrite must change the content but keep the earlier write time, and it must leave
        // no second file, such as a temporary copy, in the folder.
        SerializeXmlWithPreservedDates(new Settings { Name = "second" }, path);

        Assert.Equal("second", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
        Assert.Equal(written, File.GetLastWriteTime(path));
        Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path)));
    }

    [Fact]
    public void MissingOrUnreadableFilesReadAsNull()
    {
        Assert.Null(DeserializeXml(typeof(Settings), "missing.xml"));

        string broken = Existing("broken.xml");
        // "old" cannot be parsed: with the last argument true the read gives null, and without it
        // the exception escapes.
        Assert.Null(DeserializeXml(typeof(Settings), "broken.xml", true));
        Assert.ThrowsAny<Exception>(() => DeserializeXml(typeof(Settings), "broken.xml"));

        File.WriteAllText(broken, "<Other />");
        Assert.Null(DeserializeXmlFromPath(typeof(Settings), broken, true));
    }

    [Fact]
    public void LibraryPathIsRegisteredUnderThePrefixedName()
    {
        ControlledApplication host = new ControlledApplication();
        // Both the bare name and the "T4R " prefixed name are present before the call and gone
        // after it, replaced by a single "T4B " entry, while Other is untouched.
        host.SetLibraryPaths(new Dictionary<string, string> { { "Framing", "old" }, { "T4R Framing", "older" }, { "Other", "o" } });
        UIControlledApplication application = new UIControlledApplication(host);

        SetLibraryPaths(application, "Framing", "/lib/framing");

        Assert.Equal(new Dictionary<string, string> { { "Other", "o" }, { "T4B Framing", "/lib/framing" } }, host.GetLibraryPaths());

        RemoveFromLibraryPath(application, "Framing");
        Assert.Equal(new[] { "Other" }, host.GetLibraryPaths().Keys);
    }
}
