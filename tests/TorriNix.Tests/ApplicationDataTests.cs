/*
 * Exercises the static ApplicationData helpers against real folders under the user's roaming
 * application data, with ConfigAppDomain supplying the product and sub-product folder names as
 * AppDomain data. The constructor points the product key at a fresh GUID-named folder and the
 * sub-product key at "Sub", so paths resolve to <appdata>/<product>/Sub unless a test overrides a
 * key. Dispose clears both keys and deletes the whole product folder. The tests cover path
 * building and folder creation, the FileExistsAction choices, write probes, file moves, XML round
 * trips and host library path registration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI;
using TorriNix.Utilities.AppDomainUtils;
using Xunit;
using static TorriNix.Utilities.AppDomainUtils.ApplicationData;

/// <summary>
/// Plain XML-serialisable payload with two public properties, used by the round-trip and
/// broken-file tests.
/// </summary>
public class Settings
{
    public string Name { get; set; }
    public double Width { get; set; }
}

/// <summary>
/// Each test works in its own product folder under the user's application data.
/// </summary>
public class ApplicationDataTests : IDisposable
{
    /// <summary>
    /// The GUID suffix gives each test instance its own product folder, and xUnit builds a new
    /// instance for every test, so each test starts with no files.
    /// </summary>
    private readonly string _product = "TorriNixTest-" + Guid.NewGuid().ToString("N");
    private readonly string _root;

    public ApplicationDataTests()
    {
        // The keys must be set before any ApplicationData call, since the assertions expect every
        // path beneath this product and sub-product. They live in AppDomain data and are seen by
        // all code in the domain.
        ConfigAppDomain.SetValue("ApplicationData_ProductH37", _product);
        ConfigAppDomain.SetValue("ApplicationData_SubProductH37", "Sub");
        _root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), _product);
    }

    public void Dispose()
    {
        // Resetting the keys to null keeps this test's folder out of later tests; the delete is
        // recursive because tests leave nested folders and files behind.
        AppDomain.CurrentDomain.SetData("ApplicationData_ProductH37", null);
        AppDomain.CurrentDomain.SetData("ApplicationData_SubProductH37", null);
        if (Directory.Exists(_root))
        {
            Directory.Delete(_root, true);
        }
    }

    /// <summary>
    /// Writes a one-character file, creating or overwriting it, and hands back the path so the call
    /// can sit inside an assertion.
    /// </summary>
    private static string Touch(string path)
    {
        File.WriteAllText(path, "x");
        return path;
    }

    [Fact]
    public void FileNameCreatesProductSubProductAndNamedSubFolders()
    {
        // A relative name with a folder part, Logs\a.xml, yields <root>/Sub/Logs/a.xml and creates
        // Logs on the way; the result is compared only after GetFullPath normalises it.
        string path = GetFileName(@"Logs\a.xml", false);
        Assert.True(Directory.Exists(Path.Combine(_root, "Sub", "Logs")));
        Assert.Equal(Path.Combine(_root, "Sub", "Logs", "a.xml"), Path.GetFullPath(path));
        Assert.Equal(Path.Combine(_root, "Sub"), GetApplicationDataAndToolFolder());
        Assert.Equal(Path.Combine(_root, "Sub", "Data"), GetFolderInApplicationDataAndToolFolder("Data"));
        Assert.True(Directory.Exists(Path.Combine(_root, "Sub", "Data")));
    }

    [Fact]
    public void ExistingFileIsKeptDeletedOrGivenTheNextFreeIndex()
    {
        // With None an existing file is neither removed nor renamed: the same path comes back and
        // the file stays.
        string file = Touch(GetFileName("a.xml", FileExistsAction.None));
        Assert.Equal(file, GetFileName("a.xml", FileExistsAction.None));
        Assert.True(File.Exists(file));

        // a1.xml is taken as well as a.xml, so AddIndex counts past it and returns a2.xml, leaving
        // the original file in place.
        Touch(Path.Combine(_root, "Sub", "a1.xml"));
        Assert.Equal(Path.Combine(_root, "Sub", "a2.xml"), GetFileName("a.xml", FileExistsAction.AddIndex));
        Assert.True(File.Exists(file));

        // DeleteOrAddIndex removes the existing file and returns the plain name; the boolean
        // overload with true does the same.
        Assert.Equal(file, GetFileName("a.xml", FileExistsAction.DeleteOrAddIndex));
        Assert.False(File.Exists(file));

        Touch(file);
        Assert.Equal(file, GetFileName("a.xml", true));
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void CltAndDocumentationProductsUseTheStaticSubFolder()
    {
        // With sub-product CLT and the static-folder key set, the file lands in <root>/Static
        // instead of <root>/Sub.
        ConfigAppDomain.SetValue("ApplicationData_SubProductH37", "CLT");
        ConfigAppDomain.SetValue("ApplicationData_SubProductH37StaticFolder", "Static");
        try
        {
            Assert.Equal(Path.Combine(_root, "Static", "a.xml"), Path.GetFullPath(GetFileName("a.xml", false)));
        }
        finally
        {
            // Only the extra key is cleared here; Dispose resets the sub-product key.
            AppDomain.CurrentDomain.SetData("ApplicationData_SubProductH37StaticFolder", null);
        }
    }

    [Fact]
    public void FileInAMissingFolderIsAWritableFile()
    {
        string folder = Path.Combine(_root, "Missing");
        // The target folder does not exist yet, but the returned path can be written at once, so
        // the call creates the folder; once a.xml exists, AddIndex starts at a1.xml.
        string path = GetFileNameInFolder("a.xml", folder, FileExistsAction.None);
        File.WriteAllText(path, "x");
        Assert.True(File.Exists(Path.Combine(folder, "a.xml")));
        Assert.Equal(Path.Combine(folder, "a1.xml"), GetFileNameInFolder("a.xml", folder, FileExistsAction.AddIndex));
    }

    [Fact]
    public void ToolsFolderUserLocalAndFolderPathsAreCreated()
    {
        // The tools folder is the product folder itself, one level above the sub-product.
        string tools = GetFileNameInToolsFolder("t.xml", false);
        Assert.Equal(Path.Combine(_root, "t.xml"), Path.GetFullPath(tools));
        // A nested folder name is created level by level, here A and then B.
        string folder = GetFolderNameInFolder(@"A\B", _root, FileExistsAction.None);
        Assert.True(Directory.Exists(Path.Combine(_root, "A", "B")));
        // The user-local file lies outside the application data root, so its folder is deleted
        // separately in finally; Delete removes an existing file and returns the same path.
        string local = GetFileNameInUserLocal(_product, "l.xml", FileExistsAction.Delete);
        try
        {
            Touch(local);
            Assert.Equal(local, GetFileNameInUserLocal(_product, "l.xml", FileExistsAction.Delete));
            Assert.False(File.Exists(local));
        }
        finally
        {
            Directory.Delete(Path.GetDirectoryName(local), true);
        }
    }

    [Fact]
    public void WritePermissionIsProbedWithATemporaryFile()
    {
        // The probe must leave no file behind, as the empty-folder check below shows; the
        // parameterless form probes the application data folder.
        Assert.True(CheckWritePermissionsInApplicationDataFolder());
        Directory.CreateDirectory(_root);
        Assert.True(CheckWritePermissionsInApplicationDataFolder(_root));
        Assert.Empty(Directory.GetFiles(_root));
    }

    [Fact]
    public void FilesAreRenamedCopiedAndDeleted()
    {
        Touch(GetFileName("old.txt", false));
        // RenameFile and GetFilePath take names relative to the same sub-product folder that
        // GetFileName used.
        RenameFile("old.txt", "new.txt");
        Assert.False(File.Exists(GetFilePath("old.txt")));
        Assert.True(File.Exists(GetFilePath("new.txt")));

        string copy = CopyFile2IsolatedStorage(GetFilePath("new.txt"), "copy.txt");
        Assert.Equal("x", File.ReadAllText(copy));
        // Copying a missing source returns an empty string and leaves the earlier copy as it was;
        // renaming a missing file likewise leaves the existing target alone.
        Assert.Equal(string.Empty, CopyFile2IsolatedStorage(Path.Combine(_root, "none.txt"), "copy.txt"));
        Assert.Equal("x", File.ReadAllText(copy));
        RenameFile("none.txt", "new.txt");
        Assert.True(File.Exists(GetFilePath("new.txt")));

        DeleteFile("new.txt");
        Assert.False(File.Exists(GetFilePath("new.txt")));
    }

    [Fact]
    public void ObjectsSurviveAnXmlRoundTrip()
    {
        // The relative path creates the Config folder; reading a file that does not exist gives
        // null rather than an exception.
        SerializeXml(new Settings { Name = "wall", Width = 0.25 }, @"Config\settings.xml");
        var read = (Settings)ApplicationData.DeserializeXml(typeof(Settings), @"Config\settings.xml");
        Assert.Equal(("wall", 0.25), (read.Name, read.Width));
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "absent.xml"));

        // The overloads taking product and sub-product write under <appdata>/<product>/Other,
        // whatever sub-product is configured.
        SerializeXml(new Settings { Name = "roof" }, "s.xml", _product, "Other");
        Assert.Equal("roof", ((Settings)ApplicationData.DeserializeXml(typeof(Settings), "s.xml", _product, "Other")).Name);
        Assert.Equal(Path.Combine(_root, "Other"), GetFolderPath(_product, "Other"));
    }

    [Fact]
    public void UnreadableOrForeignXmlGivesNull()
    {
        // Truncated XML gives null only when the third argument is true; the default overload and
        // false both let the parse error escape.
        File.WriteAllText(GetFileName("broken.xml", false), "<Settings><Width>");
        Assert.Null(ApplicationData.DeserializeXml(typeof(Settings), "broken.xml", true));
        Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(Settings), "broken.xml"));
        Assert.ThrowsAny<Exception>(() => ApplicationData.DeserializeXml(typeof(Settings), "broken.xml", false));

        string foreign = GetFileName("foreign.xml", false);
        File.WriteAllText(foreign, "<Other />");
        // A root element that does not match the type also gives null with the flag on, and a
        // missing path gives null even without it.
        Assert.Null(DeserializeXmlFromPath(typeof(Settings), foreign, true));
        Assert.Null(DeserializeXmlFromPath(typeof(Settings), Path.Combine(_root, "none.xml")));
    }

    [Fact]
    public void SavingWithPreservedDatesKeepsTheLastWriteTime()
    {
        string path = GetFileName("dated.xml", false);
        SerializeXmlWithPath(new Settings { Name = "first" }, path);
        // An arbitrary past time stamp that the next save has to keep.
        var written = new DateTime(2020, 5, 1, 12, 0, 0);
        File.SetLastWriteTime(path, written);

        // The save replaces the content but restores the earlier last-write time and leaves
        // exactly one file in the folder.
        SerializeXmlWithPreservedDates(new Settings { Name = "second" }, path);

        Assert.Equal("second", ((Settings)DeserializeXmlFromPath(typeof(Settings), path)).Name);
        Assert.Equal(written, File.GetLastWriteTime(path));
        Assert.Single(Directory.GetFiles(Path.GetDirectoryName(path)));
        DeleteFileByFullPath(path);
        Assert.False(File.Exists(path));
    }

    [Fact]
    public void LibraryPathIsRegisteredUnderItsPrefixAndOldEntriesRemoved()
    {
        // The host stub copies the dictionary on both set and get, so the assertions compare
        // snapshots.
        var application = new UIControlledApplication();
        application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
        {
            ["Doors"] = "/old", ["T4R Doors"] = "/older", ["Windows"] = "/w"
        });

        // Registering Doors drops both the bare Doors entry and the T4R Doors entry and adds the
        // path as T4B Doors; unrelated keys such as Windows stay. RemoveFromLibraryPath then
        // removes the T4B Doors entry.
        SetLibraryPaths(application, "Doors", "/lib/doors");

        Assert.Equal(new Dictionary<string, string> { ["Windows"] = "/w", ["T4B Doors"] = "/lib/doors" },
            application.ControlledApplication.GetLibraryPaths());
        RemoveFromLibraryPath(application, "Doors");
        Assert.Equal(new Dictionary<string, string> { ["Windows"] = "/w" }, application.ControlledApplication.GetLibraryPaths());
    }
}
