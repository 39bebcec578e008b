namespace MitaLio.Utilities.FileUtils;

public static class InputOutputUtilities
{
    public static bool DirectoryExists(string path) => Directory.Exists(path);

    public static void CreateDirectory(string path) => Directory.CreateDirectory(path);

    public static void DeleteFile(string path) => File.Delete(path);

    /// <summary>
    /// Overwrites the target when it exists.
    /// </summary>
    public static void CopyFile(string sourcePath, string targetPath) => File.Copy(sourcePath, targetPath, true);
}

public static class FileNameUtils
{
    /// <summary>
    /// A name for a temporary file beside the given one, in the same folder.
    /// </summary>
    public static string GetFileTempName(string path) =>
        Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path) + "." + Guid.NewGuid().ToString("N") + ".tmp");
}

public static class FileInfoUtils
{
    public static DateTime GetCreationTime(string path) => File.GetCreationTime(path);

    public static void SetCreationTime(string path, DateTime time) => File.SetCreationTime(path, time);

    public static DateTime GetLastWriteTime(string path) => File.GetLastWriteTime(path);

    public static void SetLastWriteTime(string path, DateTime time) => File.SetLastWriteTime(path, time);
}
