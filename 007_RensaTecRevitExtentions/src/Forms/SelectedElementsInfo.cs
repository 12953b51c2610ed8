/*
 * Holds a Revit element id together with an insertion point, a host element, facing and hand
 * orientation vectors and a rotation value, each in a mutable field behind a plain get/set
 * property; nothing here validates or derives any of them.
 */
namespace RensaTec.Revit.Extentions.Forms
{
  public class SelectedElementsInfo
  {
    Autodesk.Revit.DB.ElementId _id;
    Autodesk.Revit.DB.XYZ _insertionPoint;
    Autodesk.Revit.DB.Element _host;
    Autodesk.Revit.DB.XYZ _facingOrientation;
    Autodesk.Revit.DB.XYZ _handOrientation;
    double _rotation;

    public Autodesk.Revit.DB.XYZ HandOrientation
    {
      get { return _handOrientation; }
      set { _handOrientation = value; }
    }

    public Autodesk.Revit.DB.XYZ FacingOrientation
    {
      get { return _facingOrientation; }
      set { _facingOrientation = value; }
    }

    public double Rotation
    {
      get { return _rotation; }
      set { _rotation = value; }
    }

    public Autodesk.Revit.DB.Element Host
    {
      get { return _host; }
      set { _host = value; }
    }

    /// <summary>
    /// Leaves FacingOrientation and HandOrientation null and Rotation at 0, so reading those
    /// properties gives null and 0 unless they are set afterwards.
    /// </summary>
    public SelectedElementsInfo(Autodesk.Revit.DB.ElementId id, Autodesk.Revit.DB.XYZ insertionPoint, Autodesk.Revit.DB.Element host)
    {
      _id = id;
      _insertionPoint = insertionPoint;
      _host = host;
    }

    /// <summary>
    /// Stores every argument as given, with no null check or normalisation of the vectors; the
    /// parameter order is facing, then rotation, then hand orientation last.
    /// </summary>
    public SelectedElementsInfo(Autodesk.Revit.DB.ElementId id, Autodesk.Revit.DB.XYZ insertionPoint, Autodesk.Revit.DB.Element host, Autodesk.Revit.DB.XYZ facing, double rotation, Autodesk.Revit.DB.XYZ handOrientation)
    {
      _id = id;
      _insertionPoint = insertionPoint;
      _host = host;
      _facingOrientation = facing;
      _rotation = rotation;
      _handOrientation = handOrientation;
    }

    public Autodesk.Revit.DB.XYZ InsertionPoint
    {
      get { return _insertionPoint; }
      set { _insertionPoint = value; }
    }

    public Autodesk.Revit.DB.ElementId Id
    {
      get { return _id; }
      set { _id = value; }
    }


  }
}
