// Stand-in for the CAD host's failure handling (Autodesk.Revit.DB): the messages of a
// transaction, what was tried on them, and the preprocessor that decides what happens next.
namespace Autodesk.Revit.DB;

public interface IFailuresPreprocessor
{
    FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
}

public enum FailureProcessingResult
{
    Continue,
    ProceedWithRollBack
}

public enum FailureResolutionType
{
    Default,
    DeleteElements,
    SetValue
}

public class FailureDefinitionId(Guid guid)
{
    public Guid Guid { get; } = guid;

    public override bool Equals(object? obj) => obj is FailureDefinitionId other && other.Guid == Guid;

    public override int GetHashCode() => Guid.GetHashCode();

    public static bool operator ==(FailureDefinitionId? left, FailureDefinitionId? right) =>
        left is null ? right is null : left.Equals(right);

    public static bool operator !=(FailureDefinitionId? left, FailureDefinitionId? right) => !(left == right);
}

public static class BuiltInFailures
{
    public static class FamilyFailures
    {
        public static FailureDefinitionId CannotMakeTypeCB { get; } =
            new(new Guid("8f2a6a4e-1c57-4d0b-9a53-2b4c1f0e7d31"));
    }
}

public class FailureMessageAccessor(FailureDefinitionId definitionId, IList<FailureResolutionType> attemptedResolutions)
{
    internal IList<FailureResolutionType> AttemptedResolutions { get; } = attemptedResolutions;

    public FailureDefinitionId GetFailureDefinitionId() => definitionId;
}

/// <summary>
/// Built here from a fixed list of messages passed in; in Revit the host hands this accessor over
/// for the transaction being committed, and callers cannot construct one.
/// </summary>
public class FailuresAccessor(IList<FailureMessageAccessor> messages)
{
    public IList<FailureMessageAccessor> GetFailureMessages() => messages.ToList();

    public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failureMessage) =>
        failureMessage.AttemptedResolutions.ToList();
}
