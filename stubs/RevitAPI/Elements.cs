// Stand-in for the CAD host's elements (Autodesk.Revit.DB): ids, elements, documents and views.
namespace Autodesk.Revit.DB;

public class ElementId(long value)
{
    public long Value { get; } = value;

    public override string ToString() => Value.ToString();

    public override bool Equals(object? obj) => obj is ElementId other && other.Value == Value;

    public override int GetHashCode() => Value.GetHashCode();
}

public class Element(Document document, ElementId id)
{
    public ElementId Id { get; } = id;

    public Document Document { get; } = document;
}

/// <summary>
/// Holds the views made in it, so that a view's name can be checked against the others.
/// </summary>
public class Document
{
    internal List<View> Views { get; } = new();
}

public class View : Element
{
    private string _name;

    public View(Document document, ElementId id, string name) : base(document, id)
    {
        _name = name;
        document.Views.Add(this);
    }

    /// <summary>
    /// As in the host, a name that another view of the same document holds is refused.
    /// </summary>
    public string Name
    {
        get => _name;
        set
        {
            if (Document.Views.Any(v => v != this && v.Name == value))
                throw new ArgumentException("Name must be unique.", nameof(value));
            _name = value;
        }
    }
}

public class FamilySymbol(Document document, ElementId id) : Element(document, id);

public class Dimension(Document document, ElementId id) : Element(document, id);

public class IndependentTag(Document document, ElementId id) : Element(document, id);
