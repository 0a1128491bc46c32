/*
 * Holds a snapshot of one Revit element's identity and placement: its id, insertion point, host
 * element, facing and hand orientation vectors and rotation, each readable and writable after
 * construction.
 */
using Autodesk.Revit.DB;

namespace TorriNix.Revit.Extentions.Forms
{
    public class SelectedElementsInfo
    {
        private ElementId _id;
        private XYZ _insertionPoint;
        private Element _host;
        private XYZ _facingOrientation;
        private XYZ _handOrientation;
        private double _rotation;

        public XYZ HandOrientation
        {
            get { return _handOrientation; }
            set { _handOrientation = value; }
        }

        public XYZ FacingOrientation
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
        /// Leaves facing and hand orientation null and rotation at zero, so callers reading those
        /// properties after this constructor must set them first or handle the defaults.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
        }
        /// <summary>
        /// Fills every field at once; note that facing comes before rotation while handOrientation
        /// comes last, so argument order differs from the property order.
        /// </summary>
        public SelectedElementsInfo(ElementId id, XYZ insertionPoint, Element host, 
            XYZ facing, double rotation, XYZ handOrientation)
        {
            _id = id;
            _insertionPoint = insertionPoint;
            _host = host;
            _facingOrientation = facing;
            _rotation = rotation;
            _handOrientation = handOrientation;
        }
        public XYZ InsertionPoint
        {
            get { return _insertionPoint; }
            set { _insertionPoint = value; }
        }
        public ElementId Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
