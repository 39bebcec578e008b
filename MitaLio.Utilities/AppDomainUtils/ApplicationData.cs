/*
 * Resolves and prepares file and folder paths under the user's roaming and local application data
 * folders, and reads, writes, moves and deletes XML-serialized objects there. Folder names come
 * from the ConfigAppDomain store, with values from Resources as fallbacks, so the results depend
 * on what was stored in the current AppDomain before the call. Several path methods create missing
 * folders one segment at a time and then apply a FileExistsAction to any file already at the
 * computed path, either deleting it or moving on to an indexed name. The serialization helpers get
 * their path from GetFileName or GetFullPath and pass it to Serializer, and a final group edits
 * Revit's library path entries.
 */
using MitaLio.Utilities.FileUtils;
using MitaLio.Utilities.Properties;
using MitaLio.Utilities.SerializationUtils;
using MitaLio.Utilities.WebUtils;
using Autodesk.Revit.UI;

namespace MitaLio.Utilities.AppDomainUtils;

public class ApplicationData
{
    /// <summary>
    /// Chooses what a path method does when a file already exists at the computed path. None leaves
    /// the file and returns that same path, and Delete removes it. AddIndex returns the first free
    /// name with a number before the extension. DeleteOrAddIndex tries to delete and falls back to
    /// an indexed name if deletion throws.
    /// </summary>
    public enum FileExistsAction
    {
        None = 0,
        Delete = 1,
        DeleteOrAddIndex = 2,
        AddIndex = 3
    }

    /// <summary>
    /// Boolean shorthand: true maps to Delete and false to None, so this overload never produces
    /// indexed names.
    /// </summary>
    public static string GetFileName(string FileName, bool DeleteIfExist)
    {
        return GetFileName(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }

    /// <summary>
    /// Uses the same boolean mapping as the GetFileName shorthand, but for a file placed directly
    /// in the product folder.
    /// </summary>
    public static string GetFileNameInToolsFolder(string FileName, bool DeleteIfExist)
    {
        return GetFileNameInToolsFolder(FileName, DeleteIfExist ? FileExistsAction.Delete : FileExistsAction.None);
    }

    /// <summary>
    /// Builds &lt;ApplicationData&gt;\product\subProduct without touching the disk. Each part is
    /// read from the AppDomain store with the Resources value as fallback, so product "Prod" and
    /// sub-product "Sub" give &lt;ApplicationData&gt;\Prod\Sub. Unlike GetFileName, this method
    /// does not apply the static-folder switch for CLT, oak and documentation modes.
    /// </summary>
    public static string GetApplicationDataAndToolFolder()
    {
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string defaultProduct = Resources.ApplicationData_ProductH77;
        string defaultSubProduct = Resources.ApplicationData_SubProductH77;

        string product = ConfigAppDomain.GetValue("ApplicationData_ProductH77", defaultProduct);
        string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH77", defaultSubProduct);
        // This lookup must come after the normal one because it uses the plain sub-product as its
        // default, so it changes the result only when the _HACK key has been stored.
        subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH77_HACK", subProduct);

        string toolFolder = Path.Combine(product, subProduct);

        return Path.Combine(appDataFolder, toolFolder);
    }

    /// <summary>
    /// Appends folderName to the tool folder and by default creates it if absent. With
    /// createIfNotExist false, the path is returned whether or not it exists.
    /// </summary>
    public static string GetFolderInApplicationDataAndToolFolder(string folderName, bool createIfNotExist = true)
    {
        string path = GetApplicationDataAndToolFolder();

        path = Path.Combine(path, folderName);

        if (createIfNotExist)
            if (!InputOutputUtilities.DirectoryExists(path))
                InputOutputUtilities.CreateDirectory(path);

        return path;
    }

    /// <summary>
    /// Places toolName directly under the configured product folder instead of the sub-product, so
    /// the sub-product and _HACK keys play no part. The folder is created only when
    /// createIfNotExist is true.
    /// </summary>
    public static string GetApplicationDataAndToolFolder(string toolName, bool createIfNotExist = false)
    {
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string defaultProduct = Resources.ApplicationData_ProductH77;

        string product = ConfigAppDomain.GetValue("ApplicationData_ProductH77", defaultProduct);

        string toolFolder = Path.Combine(product, toolName);

        string folder = Path.Combine(appDataFolder, toolFolder);
        if (createIfNotExist)
            if (!InputOutputUtilities.DirectoryExists(folder))
                InputOutputUtilities.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// Combines the application data root with both names as given, with no configuration lookup
    /// and no folder creation.
    /// </summary>
    public static string GetApplicationDataAndToolFolder(string t4rName, string toolWithVersionName)
    {
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            t4rName, toolWithVersionName);
    }

    /// <summary>
    /// Returns only the configured product root under application data, without creating it.
    /// </summary>
    public static string GetApplicationData()
    {
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string defaultProduct = Resources.ApplicationData_ProductH77;

        string product = ConfigAppDomain.GetValue("ApplicationData_ProductH77", defaultProduct);

        return Path.Combine(appDataFolder, product);
    }

    /// <summary>
    /// Main resolver for files in the tool folder. FileName may contain subfolders: it is combined
    /// with product and sub-product and then split back into a file name and a relative folder, so
    /// "Logs\\run.xml" ends up in &lt;ApplicationData&gt;\Prod\Sub\Logs as run.xml. The folder
    /// chain is created if missing before the FileExistsAction is applied. The returned path may
    /// name a file that does not exist yet.
    /// </summary>
    public static string GetFileName(string FileName, FileExistsAction fileExistsAction)
    {
        FileName = StringUtils.PrepareFileName(FileName);
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string defaultProduct = Resources.ApplicationData_ProductH77;
        string defaultSubProduct = Resources.ApplicationData_SubProductH77;

        string product = ConfigAppDomain.GetValue("ApplicationData_ProductH77", defaultProduct);
        string subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH77", defaultSubProduct);
        // In CLT, oak or documentation mode, a separate static-folder key chooses the sub-product.
        // That key falls back to the resource default, not to the ordinary sub-product value read
        // above.
        if (ConfigAppDomain.IsWoodFramingCltOrSmartDocumentation())
        {
            subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH77StaticFolder", defaultSubProduct);
        }

        // Applied last, so a stored _HACK value overrides both the ordinary and the static-folder
        // choice.
        subProduct = ConfigAppDomain.GetValue("ApplicationData_SubProductH77_HACK", subProduct);

        string relativeFolder = Path.Combine(product, subProduct);

        string relativePath = Path.Combine(relativeFolder, FileName);

        string fileName = Path.GetFileName(relativePath);

        // Taking the directory back out of the combined path moves any subfolders given in
        // FileName into the folder that is created below.
        relativeFolder = Path.GetDirectoryName(relativePath);
        string folder = Path.Combine(appDataFolder, relativeFolder);

        if (!Directory.Exists(folder))
        {
            // Each backslash-separated segment is appended to the application data root and
            // created in turn, so a relative folder "Prod\\Sub\\Logs" is built as Prod, then
            // Prod\Sub, then Prod\Sub\Logs.
            string[] segments = relativeFolder.Split('\\');
            string createdFolder = appDataFolder;

            foreach (string segment in segments)
            {
                createdFolder = Path.Combine(createdFolder, segment);
                if (!Directory.Exists(createdFolder))
                {
                    Directory.CreateDirectory(createdFolder);
                }
            }
        }

        // Joined with a literal backslash, matching the backslash splitting used for folder
        // creation above.
        string fullPath = folder + "\\" + fileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);

                    break;
                // Deletion is tried first. If File.Delete throws, for instance because the file is
                // open elsewhere, the file is kept and a free indexed name is searched for
                // instead.
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        // The index starts at 1 and rises until no file exists: if report.xml and
                        // report1.xml both exist, the loop tries report1.xml and then returns
                        // report2.xml. The base name and extension come from FileName alone, so
                        // the indexed file stays in folder.
                        int index = 1;
                        do
                        {
                            string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                                 Path.GetExtension(FileName);
                            fullPath = Path.Combine(folder, indexedName);
                            index++;
                        } while (File.Exists(fullPath));
                    }

                    break;
                // Never deletes: the existing file is left in place and the next unused indexed
                // name is returned, numbered as above.
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                             Path.GetExtension(FileName);
                        fullPath = Path.Combine(folder, indexedName);
                        index++;
                    } while (File.Exists(fullPath));

                    break;
                }
            }
        }

        return fullPath;
    }

    /// <summary>
    /// Resolves a file under the local, non-roaming application data folder inside Folder, creating
    /// Folder segment by segment if it is missing. Only Delete is acted on here; with any other
    /// action, the path of an existing file is returned unchanged.
    /// </summary>
    public static string GetFileNameInUserLocal(string Folder, string FileName, FileExistsAction fileExistsAction)
    {
        string localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);

        string folderPath = Path.Combine(localAppDataFolder, Folder);

        if (!Directory.Exists(folderPath))
        {
            string[] segments = Folder.Split('\\');
            string createdFolder = localAppDataFolder;

            for (int i = 0; i <= segments.Length - 1; i++)
            {
                createdFolder = createdFolder + "\\" + segments[i];
                if (!Directory.Exists(createdFolder))
                {
                    Directory.CreateDirectory(createdFolder);
                }
            }
        }

        string fullPath = Path.Combine(folderPath, FileName);
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);

                    break;
            }
        }

        return fullPath;
    }

    /// <summary>
    /// Resolves FileName inside an arbitrary Folder. When Folder is missing, it is created together
    /// with every subfolder named in FileName, and the loop stops one segment short because the
    /// last segment is the file name. Those subfolders are created only on this branch. Indexed
    /// names are built next to the current path through Path.GetDirectoryName.
    /// </summary>
    public static string GetFileNameInFolder(string FileName, string Folder, FileExistsAction fileExistsAction)
    {
        if (!Directory.Exists(Folder))
        {
            string[] segments = FileName.Split('\\');
            string createdFolder = Folder;
            Directory.CreateDirectory(createdFolder);

            // For FileName "a\\b\\c.txt", this loop creates Folder\a and Folder\a\b, and c.txt
            // itself is not created.
            for (int i = 0; i < segments.Length - 1; i++)
            {
                createdFolder = createdFolder + "\\" + segments[i];
                if (!Directory.Exists(createdFolder))
                {
                    Directory.CreateDirectory(createdFolder);
                }
            }
        }

        string fullPath = Folder + "\\" + FileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);

                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        int index = 1;
                        do
                        {
                            string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                                 Path.GetExtension(FileName);
                            fullPath = Path.Combine(Path.GetDirectoryName(fullPath), indexedName);
                            index++;
                        } while (File.Exists(fullPath));
                    }

                    break;
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                             Path.GetExtension(FileName);
                        fullPath = Path.Combine(Path.GetDirectoryName(fullPath), indexedName);
                        index++;
                    } while (File.Exists(fullPath));

                    break;
                }
            }
        }

        return fullPath;
    }

    public static string GetToolNameFolderName()
    {
        string defaultProduct = Resources.ApplicationData_ProductH77;

        return ConfigAppDomain.GetValue("ApplicationData_ProductH77", defaultProduct);
    }

    /// <summary>
    /// Ensures Folder\FolderName exists by creating each backslash-separated segment of FolderName
    /// under Folder in turn, then returns the combined path.
    /// </summary>
    public static string GetFolderNameInFolder(string FolderName, string Folder, FileExistsAction fileExistsAction)
    {
        string path = Path.Combine(Folder, FolderName);

        if (!Directory.Exists(path))
        {
            string[] segments = FolderName.Split('\\');
            string createdFolder = Folder;

            for (int i = 0; i <= segments.Length - 1; i++)
            {
                createdFolder = createdFolder + "\\" + segments[i];
                if (!Directory.Exists(createdFolder))
                {
                    Directory.CreateDirectory(createdFolder);
                }
            }
        }

        return path;
    }

    /// <summary>
    /// Like GetFileName, but puts the file directly in the product folder. It applies no
    /// sub-product or static-folder choice and does not pass FileName through
    /// StringUtils.PrepareFileName. The product value may itself contain backslashes, and these
    /// become nested folders.
    /// </summary>
    public static string GetFileNameInToolsFolder(string FileName, FileExistsAction fileExistsAction)
    {
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string defaultProduct = Resources.ApplicationData_ProductH77;

        string product = ConfigAppDomain.GetValue("ApplicationData_ProductH77", defaultProduct);

        string productFolder = Path.Combine(appDataFolder, product);

        // Computed before the folder is ensured; it is used for the existence check below and
        // returned after the FileExistsAction is applied.
        string fullPath = productFolder + "\\" + FileName;

        if (!Directory.Exists(productFolder))
        {
            string[] segments = product.Split('\\');
            string createdFolder = appDataFolder;

            for (int i = 0; i <= segments.Length - 1; i++)
            {
                createdFolder = createdFolder + "\\" + segments[i];
                if (!Directory.Exists(createdFolder))
                {
                    Directory.CreateDirectory(createdFolder);
                }
            }
        }

        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);

                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        int index = 1;
                        do
                        {
                            string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                                 Path.GetExtension(FileName);
                            fullPath = Path.Combine(Path.GetDirectoryName(fullPath), indexedName);
                            index++;
                        } while (File.Exists(fullPath));
                    }

                    break;
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                             Path.GetExtension(FileName);
                        fullPath = Path.Combine(Path.GetDirectoryName(fullPath), indexedName);
                        index++;
                    } while (File.Exists(fullPath));

                    break;
                }
            }
        }

        return fullPath;
    }

    /// <summary>
    /// Writes the object into the configured tool folder. Passing true to GetFileName selects
    /// Delete, so an existing file is removed before the serializer writes.
    /// </summary>
    public static void SerializeXml(object oSerializationObject, string sFileName)
    {
        string fileName = GetFileName(sFileName, true);

        Serializer.SerializeXml(oSerializationObject, fileName);
    }

    /// <summary>
    /// Variant with explicit product and sub-product folders instead of the AppDomain values. It
    /// creates the folder chain under application data, and GetFullPath with Delete then clears any
    /// existing file before writing.
    /// </summary>
    public static void SerializeXml(object oSerializationObject, string sFileName, string productFolder,
        string subProductFolder)
    {
        string relativeFolder = Path.Combine(productFolder, subProductFolder);
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string folder = Path.Combine(appDataFolder, relativeFolder);
        if (!Directory.Exists(folder))
        {
            string[] segments = relativeFolder.Split('\\');
            string createdFolder = appDataFolder;
            for (int i = 0; i <= segments.Length - 1; i++)
            {
                createdFolder = createdFolder + "\\" + segments[i];
                if (!Directory.Exists(createdFolder))
                {
                    Directory.CreateDirectory(createdFolder);
                }
            }
        }

        string fullPath = GetFullPath(folder, sFileName, FileExistsAction.Delete);
        Serializer.SerializeXml(oSerializationObject, fullPath);
    }

    /// <summary>
    /// Targets the same path that SerializeXml(object, string) writes to.
    /// </summary>
    public static void DeleteFile(string sFileName)
    {
        string fileName = GetFileName(sFileName, true);
        InputOutputUtilities.DeleteFile(fileName);
    }

    /// <summary>
    /// Returns null when the file is absent. Exceptions from Serializer are not caught here.
    /// </summary>
    public static object DeserializeXml(Type oSerializationClass, string sFileName)
    {
        string fileName = GetFileName(sFileName, false);
        if (File.Exists(fileName))
        {
            return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
        }

        return null;
    }

    /// <summary>
    /// Reads from &lt;ApplicationData&gt;\productFolder\subProductFolder without creating folders.
    /// None leaves the file untouched, and a missing file gives null.
    /// </summary>
    public static object DeserializeXml(Type oSerializationClass, string sFileName, string productFolder,
        string subProductFolder)
    {
        string relativeFolder = Path.Combine(productFolder, subProductFolder);
        string fullPath = GetFullPath(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), relativeFolder), sFileName,
            FileExistsAction.None);
        if (File.Exists(fullPath))
        {
            return Serializer.DeserializeXml(oSerializationClass, fullPath, false, false);
        }

        return null;
    }

    /// <summary>
    /// Returns the same path that the matching DeserializeXml overload reads, with no existence
    /// check and no folder creation.
    /// </summary>
    public static string GetFilePath(string sFileName, string productFolder, string subProductFolder)
    {
        string relativeFolder = Path.Combine(productFolder, subProductFolder);
        return GetFullPath(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), relativeFolder), sFileName,
            FileExistsAction.None);
    }

    /// <summary>
    /// Appends FileName to folder and applies the FileExistsAction with the same delete and index
    /// rules as GetFileName. It neither creates folders nor consults the configuration, so a caller
    /// that writes must create folder first.
    /// </summary>
    public static string GetFullPath(string folder, string FileName, FileExistsAction fileExistsAction)
    {
        string fullPath = folder + "\\" + FileName;
        if (File.Exists(fullPath))
        {
            switch (fileExistsAction)
            {
                case FileExistsAction.Delete:
                    InputOutputUtilities.DeleteFile(fullPath);

                    break;
                case FileExistsAction.DeleteOrAddIndex:
                    try
                    {
                        File.Delete(fullPath);
                    }
                    catch (Exception)
                    {
                        int index = 1;
                        do
                        {
                            string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                                 Path.GetExtension(FileName);
                            fullPath = Path.Combine(Path.GetDirectoryName(fullPath), indexedName);
                            index++;
                        } while (File.Exists(fullPath));
                    }

                    break;
                case FileExistsAction.AddIndex:
                {
                    int index = 1;
                    do
                    {
                        string indexedName = Path.GetFileNameWithoutExtension(FileName) + index +
                                             Path.GetExtension(FileName);
                        fullPath = Path.Combine(Path.GetDirectoryName(fullPath), indexedName);
                        index++;
                    } while (File.Exists(fullPath));

                    break;
                }
            }
        }

        return fullPath;
    }

    /// <summary>
    /// Tests writing by creating, writing and deleting test_Permissions.txt. The folder is built
    /// from the Resources values directly, so configured overrides play no part. If that folder is
    /// missing, the test runs in the application data root instead, and any exception, not only
    /// UnauthorizedAccessException, gives false.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder()
    {
        string appDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        string relativeFolder = Path.Combine(Resources.ApplicationData_ProductH77, Resources.ApplicationData_SubProductH77);

        string folder = Path.Combine(appDataFolder, relativeFolder);

        string testFile = folder + "\\test_Permissions.txt";
        if (Directory.Exists(folder))
        {
            try
            {
                using (FileStream stream = new FileStream(testFile, FileMode.Create))
                {
                    using TextWriter textWriter = new StreamWriter(stream);
                    textWriter.WriteLine("some text");
                }

                File.Delete(testFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        else
        {
            testFile = appDataFolder + "\\test_Permissions.txt";
            try
            {
                using (FileStream stream = new FileStream(testFile, FileMode.Create))
                {
                    using TextWriter textWriter = new StreamWriter(stream);
                    textWriter.WriteLine("sometext");
                }

                File.Delete(testFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Runs the same write test in a folder the caller supplies. A folder that does not exist is
    /// not tested, and the method returns true for it.
    /// </summary>
    public static bool CheckWritePermissionsInApplicationDataFolder(string folder)
    {
        string testFile = folder + "\\test_Permissions.txt";
        if (Directory.Exists(folder))
        {
            try
            {
                using (FileStream stream = new FileStream(testFile, FileMode.Create))
                {
                    using TextWriter textWriter = new StreamWriter(stream);
                    textWriter.WriteLine("some text");
                }

                File.Delete(testFile);
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Like DeserializeXml(Type, string), except that every exception, whether from path resolution
    /// or from deserializing, becomes null. A null result therefore does not tell a missing file
    /// from a failed read.
    /// </summary>
    public static object DeserializeXml(Type oSerializationClass, string sFileName, bool catchExceptions)
    {
        try
        {
            string fileName = GetFileName(sFileName, false);
            if (File.Exists(fileName))
            {
                return Serializer.DeserializeXml(oSerializationClass, fileName, false, false);
            }

            return null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <summary>
    /// Reads from an exact path, bypassing folder resolution. useCanDeserializeToCheck is passed
    /// through to Serializer, and a missing file yields null.
    /// </summary>
    public static object DeserializeXmlFromPath(Type oSerializationClass, string fullPath, bool useCanDeserializeToCheck = false)
    {
        if (File.Exists(fullPath))
        {
            return Serializer.DeserializeXml(oSerializationClass, fullPath, false, useCanDeserializeToCheck);
        }

        return null;
    }

    /// <summary>
    /// Uses None, so the resolved path is returned without deleting anything, though missing
    /// folders are still created.
    /// </summary>
    public static string GetFilePath(string sFileName)
    {
        return GetFileName(sFileName, false);
    }

    /// <summary>
    /// The copy overwrites the destination, so a failed copy leaves it as it was. All errors are
    /// swallowed, so a failed rename leaves both files as they were, or the copy in place without
    /// the delete.
    /// </summary>
    public static void RenameFile(string pathOld, string pathNew)
    {
        try
        {
            string sourceFileName = GetFileName(pathOld, false);
            string destFileName = GetFileName(pathNew, false);
            File.Copy(sourceFileName, destFileName, true);
            File.Delete(sourceFileName);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Writes straight to the given path; this method creates no folders and does no existing-file
    /// handling.
    /// </summary>
    public static void SerializeXmlWithPath(object oSerializationObject, string fullPath)
    {
        Serializer.SerializeXml(oSerializationObject, fullPath);
    }

    /// <summary>
    /// Rewrites an existing file while keeping its dates. The object is written to a temporary
    /// name, which is stamped with the original's creation and last-write times, then copied over
    /// the original and removed. If any step throws, the object is written directly to fullPath and
    /// the dates are not carried over. A file that does not exist yet is written directly.
    /// </summary>
    public static void SerializeXmlWithPreservedDates(object oSerializationObject, string fullPath)
    {
        if (File.Exists(fullPath))
        {
            try
            {
                string fileTempName = FileNameUtils.GetFileTempName(fullPath);

                DateTime lastWriteTime = FileInfoUtils.GetLastWriteTime(fullPath);
                DateTime creationTime = FileInfoUtils.GetCreationTime(fullPath);

                Serializer.SerializeXml(oSerializationObject, fileTempName);
                FileInfoUtils.SetCreationTime(fileTempName, creationTime);
                FileInfoUtils.SetLastWriteTime(fileTempName, lastWriteTime);
                InputOutputUtilities.CopyFile(fileTempName, fullPath);
                InputOutputUtilities.DeleteFile(fileTempName);
            }
            catch
            {
                Serializer.SerializeXml(oSerializationObject, fullPath);
            }
        }
        else
        {
            Serializer.SerializeXml(oSerializationObject, fullPath);
        }
    }

    /// <summary>
    /// Builds &lt;ApplicationData&gt;\productFolder\subProductFolder without creating it.
    /// </summary>
    public static string GetFolderPath(string productFolder, string subProductFolder)
    {
        string relativeFolder = Path.Combine(productFolder, subProductFolder);
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), relativeFolder);
    }

    /// <summary>
    /// Errors from File.Delete are swallowed, so a locked or invalid path is left as it is without
    /// notice.
    /// </summary>
    public static void DeleteFileByFullPath(string fullPath)
    {
        try
        {
            File.Delete(fullPath);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Copies into the configured tool folder under destinationFileName, overwriting any existing
    /// file. Returns the destination path on success and an empty string if the copy throws. The
    /// GetFileName call sits outside the try, so errors from it propagate.
    /// </summary>
    public static string CopyFile2IsolatedStorage(string sourceFullFileName, string destinationFileName)
    {
        string destinationPath = GetFileName(destinationFileName, false);
        try
        {
            File.Copy(sourceFullFileName, destinationPath, true);
            return destinationPath;
        }
        catch
        {
        }

        return string.Empty;
    }

    /// <summary>
    /// Registers libraryPath in Revit under "T4B " + displayName. Entries under the bare, T4B and
    /// T4R names are removed first, and the paths are then read again so the dictionary reflects
    /// that removal. If the prefixed key still exists with the same path, nothing is written; with
    /// a different path, the entry is replaced. Otherwise the entry is added and the whole set is
    /// written back.
    /// </summary>
    public static void SetLibraryPaths(UIControlledApplication application, string displayName, string libraryPath)
    {
        RemoveFromLibraryPath(application, displayName);
        IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
        displayName = "T4B " + displayName;
        foreach (KeyValuePair<string, string> item in libraryPaths)
        {
            if (item.Key.Equals(displayName))
            {
                if (!item.Value.Equals(libraryPath))
                {
                    // The method returns right after changing the dictionary, so the foreach does
                    // not continue over the modified collection.
                    libraryPaths.Remove(item);
                    libraryPaths.Add(displayName, libraryPath);
                    application.ControlledApplication.SetLibraryPaths(libraryPaths);
                }

                return;
            }
        }

        libraryPaths.Add(displayName, libraryPath);
        application.ControlledApplication.SetLibraryPaths(libraryPaths);
    }

    public static void RemoveLibraryPath(UIControlledApplication application, string displayName, string libraryPath)
    {
    }

    /// <summary>
    /// Drops entries stored under the bare name and under the "T4B " and "T4R " prefixes, and
    /// writes the set back only if an entry was removed. Any exception from Revit is swallowed.
    /// </summary>
    public static void RemoveFromLibraryPath(UIControlledApplication application, string displayName)
    {
        try
        {
            IDictionary<string, string> libraryPaths = application.ControlledApplication.GetLibraryPaths();
            string prefixedName = "T4B " + displayName;
            bool removed = false;
            if (libraryPaths.ContainsKey(displayName))
            {
                libraryPaths.Remove(displayName);
                removed = true;
            }

            if (libraryPaths.ContainsKey(prefixedName))
            {
                libraryPaths.Remove(prefixedName);
                removed = true;
            }

            prefixedName = "T4R " + displayName;
            if (libraryPaths.ContainsKey(prefixedName))
            {
                libraryPaths.Remove(prefixedName);
                removed = true;
            }

            if (removed)
            {
                application.ControlledApplication.SetLibraryPaths(libraryPaths);
            }
        }
        catch
        {
        }
    }
}
