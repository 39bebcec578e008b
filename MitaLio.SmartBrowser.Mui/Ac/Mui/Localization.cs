using System.Collections.Concurrent;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Ac.Mui;

/// <summary>
/// Strings looked up by code in an assembly's own string table: the English table embedded in
/// each assembly as "&lt;assembly name&gt;.Strings" (a Strings.resx at its project's root).
/// </summary>
public static class Localization
{
    private static readonly ConcurrentDictionary<Assembly, ResourceManager?> Tables = new();

    public static string GetString(Assembly assembly, string code, string defaultValue)
    {
        ResourceManager? table = Tables.GetOrAdd(assembly, FindTable);
        return table?.GetString(code, CultureInfo.CurrentUICulture) ?? defaultValue;
    }

    public static string GetString(Assembly assembly, string name, object[] arguments)
    {
        return string.Format(GetString(assembly, name, name), arguments);
    }

    /// <summary>
    /// Not inlined, so that the calling assembly is the one whose strings are read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string code, string defaultValue)
    {
        return GetString(Assembly.GetCallingAssembly(), code, defaultValue);
    }

    /// <summary>
    /// Without a string for the code, the code itself comes back.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetString(string code)
    {
        return GetString(Assembly.GetCallingAssembly(), code, code);
    }

    /// <summary>
    /// Each control's current text is its code, looked up in the strings of the assembly that
    /// defines the container's type. A code without a string keeps its text.
    /// </summary>
    public static void SetControlsText(Control container)
    {
        SetControlsText(container.GetType().Assembly, container);
    }

    private static void SetControlsText(Assembly assembly, Control control)
    {
        control.Text = GetString(assembly, control.Text, control.Text);
        foreach (Control child in control.Controls)
        {
            SetControlsText(assembly, child);
        }
    }

    private static ResourceManager? FindTable(Assembly assembly)
    {
        string name = assembly.GetName().Name + ".Strings";
        return assembly.GetManifestResourceInfo(name + ".resources") != null ? new ResourceManager(name, assembly) : null;
    }
}
