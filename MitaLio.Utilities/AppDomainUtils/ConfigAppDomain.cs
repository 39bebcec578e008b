/*
 * Keeps string settings in the current AppDomain's named data slots, so any code in the same
 * domain can read what other code stored there. Setters wrap AppDomain.SetData, and getters return
 * the stored value's ToString or a supplied default, with failures swallowed on both sides.
 * InitAppDomain seeds the product, sub-product, language and help values that ApplicationData
 * reads to build its paths, so it needs to run before those paths are requested; until it does,
 * the resource defaults apply. Small predicates derive product modes from the stored sub-product
 * values.
 */
using Ac.Products;
using MitaLio.ProgressBar;
using MitaLio.Utilities.WebUtils;

namespace MitaLio.Utilities.AppDomainUtils;
public class ConfigAppDomain
{
    /// <summary>
    /// These keys are public and assignable, so storing a different string in one redirects every
    /// later get and set that uses that field.
    /// </summary>
    public static string DesiredLanguageDomainKey = "SmartDockDesiredLanguage";
    public static string SmartDockVendorPanelNameDomainKey = "SmartDockVendorPanelName";
    public static string SmartDockVendorDomainKey = "SmartDockVendorDomainValue";
    public static string GetComponentLibaryPathToMetricOrImperial()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.LibraryPathFull", "");
    }

    public static void SetComponentLibaryPath(string path)
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsH77.LibraryPath", path);
        }
        catch
        {
        }
    }

    public static string GetComponentLibaryPath()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.LibraryPath", "");
    }

    public static void SetComponentLibaryPathDomain(string path)
    {
        try
        {
            SetValue("MitaLio.Domain.LibraryPath", path);
        }
        catch
        {
        }
    }

    public static string GetComponentLibaryPathDomain()
    {
        try
        {
            return GetValue("MitaLio.Domain.LibraryPath", "");
        }
        catch
        {
        }

        return "";
    }

    public static string GetComponentDataFolderPathDomain()
    {
        try
        {
            return GetValue("Ac.Domain.DataFolderPath", "");
        }
        catch
        {
        }

        return "";
    }

    /// <summary>
    /// Exceptions are swallowed, so a failed set is not reported to the caller.
    /// </summary>
    public static void SetValue(string code, string value)
    {
        try
        {
            AppDomain.CurrentDomain.SetData(code, value);
        }
        catch
        {
        }
    }

    /// <summary>
    /// A slot that was never set, or that holds null, yields defaulValue. Any other object is
    /// returned as its ToString, so non-string data is converted rather than rejected.
    /// </summary>
    public static string GetValue(string code, string defaulValue)
    {
        try
        {
            object obj = AppDomain.CurrentDomain.GetData(code);
            if (obj != null)
                return obj.ToString();
            else
                return defaulValue;
        }
        catch
        {
        }

        return defaulValue;
    }

    /// <summary>
    /// Uses exact, case-sensitive comparisons: only "DOCUMENTATION" in either the ordinary or the
    /// CLT sub-product slot counts. An unset slot falls back to the default and does not match.
    /// </summary>
    public static bool IsSmartDocumentation()
    {
        if (GetValue("ApplicationData_SubProductH77", "") == "DOCUMENTATION")
            return true;
        if (GetValue("ApplicationData_SubProductH77CLT", "") == "DOCUMENTATION")
            return true;
        return false;
    }

    /// <summary>
    /// True only for the exact values "CLT" or "OAK" in the ordinary sub-product slot.
    /// </summary>
    public static bool IsWoodFramingClt()
    {
        if (GetValue("ApplicationData_SubProductH77", "") == "CLT" || GetValue("ApplicationData_SubProductH77", "") == "OAK")
            return true;
        return false;
    }

    /// <summary>
    /// This result decides whether ApplicationData.GetFileName takes the sub-product from the
    /// static-folder key.
    /// </summary>
    public static bool IsWoodFramingCltOrSmartDocumentation()
    {
        if (IsWoodFramingClt())
            return true;
        if (IsSmartDocumentation())
            return true;
        return false;
    }

    /// <summary>
    /// Besides storing the four values, this hides the progress cancel button and clears the active
    /// function. The steps run in order inside one try, so an exception stops the remaining steps
    /// without notice.
    /// </summary>
    public static void InitAppDomain(string LocalizationLanguage, string ApplicationData_ProductH77, string ApplicationData_SubProductH77, string HelpURL)
    {
        try
        {
            SetValue("PelreLiaRevitBidExtentionsH77.LocalizationLanguage", LocalizationLanguage);
            SetValue("PelreLiaRevitBidExtentionsH77.HelpURL", HelpURL);
            SetValue("ApplicationData_ProductH77", ApplicationData_ProductH77);
            SetValue("ApplicationData_SubProductH77", ApplicationData_SubProductH77);
            Progress.HideCancelButton();
            SetValue("PelreLiaRevitBidExtentionsH77.ActiveFunction", "");
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Runs the base initialisation first and then stores the display name. The name is stored even
    /// if base steps failed, because those failures are swallowed.
    /// </summary>
    public static void InitAppDomain(
        string LocalizationLanguage, string ApplicationData_ProductH77, string ApplicationData_SubProductH77, string HelpURL, string ComponentDisplayName)
    {
        InitAppDomain(LocalizationLanguage, ApplicationData_ProductH77, ApplicationData_SubProductH77, HelpURL);
        SetComponentDisplayName(ComponentDisplayName);
    }

    public static void SetComponentDisplayName(string ComponentDisplayName)
    {
        SetValue("PelreLiaRevitBidExtentionsH77.ComponentDisplayName", ComponentDisplayName);
    }

    public static void SetComponentName(string componentName)
    {
        SetValue("PelreLiaRevitBidExtentionsH77.ComponentName", componentName);
    }

    public static string GetComponentDisplayName()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.ComponentDisplayName", "");
    }

    public static void SetActiveFunction(string value)
    {
        SetValue("PelreLiaRevitBidExtentionsH77.ActiveFunction", value);
    }

    public static string GetActiveFunction()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.ActiveFunction", "");
    }

    public static string GetComponentName()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.ComponentName", "tools4revit");
    }

    public static void SetDisplayVersion(string displayVersion)
    {
        SetValue("PelreLiaRevitBidExtentionsH77.DisplayVersion", displayVersion);
    }

    public static string GetDisplayVersion()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.DisplayVersion", "");
    }

    public static void SetComponentProgramDataForlder(string programDataForlder)
    {
        SetValue("PelreLiaRevitBidExtentionsH77.ProgramDataForlder", programDataForlder);
    }

    public static string GetComponentProgramDataForlder()
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.ProgramDataForlder", "");
    }

    /// <summary>
    /// Reads the URL from the HelpURL slot set by InitAppDomain. Errors from opening the link are
    /// swallowed.
    /// </summary>
    public static void ShowHelp()
    {
        try
        {
            string helpUrl = GetHelpUrl();
            if (helpUrl != null)
            {
                HttpLinkLauncher.OpenLink(helpUrl);
            }
        }
        catch (Exception)
        {
        }
    }

    public static string GetHelpUrl(string defaultValue = "")
    {
        return GetValue("PelreLiaRevitBidExtentionsH77.HelpURL", defaultValue);
    }

    public static void SetComponentLibraryUnitType(string unitType)
    {
        try
        {
            SetValue("Ac.RevitTRME.Extentions.LibraryUnitType", unitType);
        }
        catch
        {
        }
    }

    public static string GetComponentLibraryUnitType()
    {
        try
        {
            return GetValue("Ac.RevitTRME.Extentions.LibraryUnitType", "");
        }
        catch
        {
        }

        return "";
    }

    /// <summary>
    /// Finds the component parameter keyed "AppGuid" and uses its value plus "HelpUrl" as a slot
    /// key, so a value "X" reads slot "XHelpUrl". A missing parameter, a blank value, a blank
    /// result or any exception gives an empty string.
    /// </summary>
    public static string GetHelpAdress(Component component)
    {
        try
        {
            Parameter parameter = component.Parameters.Find((Parameter x) => x.Key == "AppGuid");
            if (parameter != null)
            {
                if (!string.IsNullOrWhiteSpace(parameter.Value))
                {
                    string value = GetValue(parameter.Value + "HelpUrl", "");
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        return value;
                    }
                }
            }
        }
        catch
        {
        }

        return string.Empty;
    }

    /// <summary>
    /// Null, empty or whitespace input is stored as "en". Any other input is stored as given, with
    /// no check that it is a two-letter code.
    /// </summary>
    public static void SetDesiredLanguage(string twoLetterIsoLanguage)
    {
        if (string.IsNullOrWhiteSpace(twoLetterIsoLanguage))
            twoLetterIsoLanguage = "en";

        SetValue(DesiredLanguageDomainKey, twoLetterIsoLanguage);
    }

    public static string GetDesiredLanguage(string defaultValue = "en")
    {
        return GetValue(DesiredLanguageDomainKey, defaultValue);
    }

    public static string GetDockVendorDomainValue(string defaultValue)
    {
        return GetValue(SmartDockVendorDomainKey, defaultValue);
    }
    public static string GetPanelNameBySmartDock()
    {
        return GetValue(SmartDockVendorPanelNameDomainKey, "TOOLS 4 BIM");
    }
}
