namespace Ac.Products;

/// <summary>
/// A product component and the key/value parameters that describe it.
/// </summary>
public class Component
{
    public List<Parameter> Parameters { get; set; } = new();
}

public class Parameter
{
    public string Key { get; set; }
    public string Value { get; set; }
}
