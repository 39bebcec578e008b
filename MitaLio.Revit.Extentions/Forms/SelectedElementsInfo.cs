/*
 * Holds a selected Revit element's id, insertion point and host, plus optional facing and hand
 * orientations and a rotation. The second constructor chains to the primary one and then sets the
 * optional values. Every property reads and writes its backing field directly.
 */
using Autodesk.Revit.DB;

namespace MitaLio.Revit.Extentions.Forms;

public class SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
{
    private ElementId _id = id;
    private XYZ _insertionPoint = insertionPoint;
    private Element _host = host;
    private XYZ? _facingOrientation;
    private XYZ? _handOrientation;
    /// <summary>
    /// With the three-argument constructor, rotation stays 0 and both orientations stay null.
    /// </summary>
    private double _rotation = 0;

    public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, XYZ? facing, double rotation, XYZ? handOrientation)
        : this(id, insertionPoint, host)
    {
        _facingOrientation = facing;
        _rotation = rotation;
        _handOrientation = handOrientation;
    }

    public XYZ InsertionPoint { get => _insertionPoint; set => _insertionPoint = value; }
    public ElementId Id { get => _id; set => _id = value; }
    public XYZ? HandOrientation { get => _handOrientation; set => _handOrientation = value; }
    public XYZ? FacingOrientation { get => _facingOrientation; set => _facingOrientation = value; }
    public double Rotation { get => _rotation; set => _rotation = value; }
    public Element Host { get => _host; set => _host = value; }
}
