/*
 * Rolls back a Revit transaction when a failure message has had three or more resolution attempts,
 * showing an error dialog, or when it is the family CannotMakeTypeCB failure, without a dialog;
 * otherwise failure processing continues.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;

namespace MitaLio.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult
            PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        IList<FailureMessageAccessor> failures = failuresAccessor.GetFailureMessages();
        foreach (FailureMessageAccessor fa in failures)
        {
            // This check runs before the failure ID test, so an over-retried CannotMakeTypeCB
            // failure still shows the dialog.
            if (failuresAccessor.GetAttemptedResolutionTypes(fa).Count >= 3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }
            if (fa.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }
        return FailureProcessingResult.Continue;
    }
}
