/*
 * Thin wrappers that forward string lookups and control-text updates to Localization, each passing
 * the assembly whose resources should be searched.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using Ac.Mui;

namespace MitaLio.SmartBrowser.Mui;

public static class SmartBrowserMui
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string mlCode, string defaultValue = "")
    {
        return Localization.GetString(Assembly.GetExecutingAssembly(), mlCode, defaultValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string name, object[] arguments)
    {
        // Looks up strings in the caller's assembly, not this one; NoInlining keeps the real
        // caller on the stack.
        return Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
    }

    public static void SetControlsText(Control container)
    {
        Localization.SetControlsText(container);
    }
}
