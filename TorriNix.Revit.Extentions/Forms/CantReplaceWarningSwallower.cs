/*
 * Rolls back a Revit transaction on its first failure message that has had three or more attempted
 * resolutions, showing an error dialog, or on the family cannot-make-type failure, without a
 * dialog; otherwise it returns Continue.
 */
using Autodesk.Revit.DB;
using TaskDialog = Autodesk.Revit.UI.TaskDialog;

namespace TorriNix.Revit.Extentions.Forms;

public class CantReplaceWarningSwallower : IFailuresPreprocessor
{
    public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor)
    {
        var failureMessages = failuresAccessor.GetFailureMessages();
        foreach (var current in failureMessages)
        {
            // Messages are checked in the order given, and the first one that matches either test
            // decides the result, so later messages are not inspected.
            if (failuresAccessor.GetAttemptedResolutionTypes(current).Count >= 3)
            {
                TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                return FailureProcessingResult.ProceedWithRollBack;
            }
            if (current.GetFailureDefinitionId() == BuiltInFailures.FamilyFailures.CannotMakeTypeCB)
            {
                return FailureProcessingResult.ProceedWithRollBack;
            }
        }
        return FailureProcessingResult.Continue;
    }
}
