namespace MitaLio.Utilities;

public static class StringUtils
{
    private const string InvalidFileNameChars = "<>:\"/|?*";

    /// <summary>
    /// Replaces each character that may not stand in a file name with '_'. The backslash stays, so
    /// a name can still hold subfolders.
    /// </summary>
    public static string PrepareFileName(string name)
    {
        char[] chars = name.ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            if (chars[i] < ' ' || InvalidFileNameChars.IndexOf(chars[i]) >= 0)
                chars[i] = '_';
        }

        return new string(chars);
    }
}
