using System.Diagnostics;

namespace MitaLio.Utilities.WebUtils;

public static class HttpLinkLauncher
{
    /// <summary>
    /// Opens the address with the system's default handler: xdg-open where the platform is Unix,
    /// the shell elsewhere.
    /// </summary>
    public static void OpenLink(string url)
    {
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
            Process.Start(new ProcessStartInfo("xdg-open", url) { UseShellExecute = false });
        }
        else
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
