/*
 * Renames a Revit view to a prefixed name, optionally trying numbered variants, and logs a warning
 * when the view does not end up with exactly prefix plus name; exceptions are swallowed, so
 * failure shows only in the result and the log.
 */
using MitaLio.ElementUtils;
using MitaLio.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using MitaLio.Revit.FramingExtensions4D.Resources.ML;
using Autodesk.Revit.DB;

namespace MitaLio.Revit.FramingExtensions4D.Classes.WorkShop
{
    public class ViewConfigItem
    {
        /// <summary>
        /// Returns false only when the view exists and the combined name is not blank but the final
        /// name differs from prefix + name, also when the host refuses it. A null view or a blank
        /// name returns true.
        /// </summary>
        public bool SetViewName(View view, string name, string viewNamePrefix = "",
            bool tryToSetOtherNameIfFailedToSetPassedOne = false, bool addErrorsToLog = true)
        {
            try
            {
                if (view != null && !string.IsNullOrWhiteSpace(viewNamePrefix + name))
                {
                    if (tryToSetOtherNameIfFailedToSetPassedOne)
                    {
                        string newViewName = name;

                        // Strips the digits at the end of the name, if there are any.
                        string nameTemp = newViewName;
                        // Builds the base for numbered retries, e.g. "Section 12" becomes "Section
                        // "; at least one character is kept, so an all-digit "45" becomes "4".
                        while (nameTemp.Length > 1 && char.IsDigit(nameTemp[nameTemp.Length - 1]))
                        {
                            nameTemp = nameTemp.Substring(0, nameTemp.Length - 1);
                        }

                        // Makes up to 50 attempts: the first uses the name as given, and later
                        // ones use the base plus the counter, giving "Section 1", "Section 2" and
                        // so on.
                        for (int i = 1; i <= 50; i++)
                        {
                            try
                            {
                                view.SetViewName(viewNamePrefix + newViewName);
                                if (view.GetViewName() == viewNamePrefix + newViewName) break;

                                // Adds the space once, so "Level" yields "Level 1" rather than
                                // "Level1".
                                if (nameTemp[nameTemp.Length - 1] != ' ') nameTemp += " ";

                                newViewName = nameTemp + i.ToString();
                            }
                            catch
                            {
                                // After a throw, the next attempt appends the counter to the
                                // unstripped name, e.g. "Section 12" becomes "Section 121".
                                newViewName = name + i.ToString();
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            view.SetViewName(viewNamePrefix + name);
                        }
                        catch { }
                    }

                    // Compared with the requested name rather than the variant, so a view renamed
                    // to a numbered alternative still logs a warning and returns false.
                    if (view.GetViewName() != viewNamePrefix + name)
                    {
                        if (addErrorsToLog)
                        {
                            AssemblyErrorLoger.Log(WorkshopDrawings.Assembly.Log.ReportItemType.Warning, view,
                                string.Format(SmartAssembliesML.GetString(SmartAssemblies.warnSettingAssemblyViewNameFailed),
                                    viewNamePrefix + name));
                        }

                        return false;
                    }
                }
            }
            catch { }
            return true;
        }
    }
}
