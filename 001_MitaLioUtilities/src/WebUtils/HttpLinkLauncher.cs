using System.Diagnostics;

namespace MitaLio.Utilities.WebUtils;

public static class HttpLinkLauncher
{
    /// <summary>
    /// Opens the address with the system's default handler.
    /// </summary>
    public static void OpenLink(string url)
    {
        Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
    }
}
