// Stand-in for the CAD host's database API (Autodesk.Revit.DB). The host is not on this machine and
// is not rebuilt: these are plain classes with the members the parts call, so their code can run.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementId
    {
        public ElementId(int value)
        {
            IntegerValue = value;
        }

        public int IntegerValue { get; }

        public override string ToString() => IntegerValue.ToString();
    }

    public class Element
    {
        public ElementId Id { get; set; }
    }

    /// <summary>
    /// Keeps the elements added to it.
    /// </summary>
    public class Document
    {
        private readonly List<Element> _elements = new List<Element>();

        public IList<Element> Elements => _elements.AsReadOnly();

        public void Add(Element element)
        {
            // Ids here run 1, 2, 3 in the order elements are added; the host's Document has no
            // public Add and assigns element ids itself.
            element.Id = new ElementId(_elements.Count + 1);
            _elements.Add(element);
        }
    }

    /// <summary>
    /// A view whose name is unique in its document: setting a taken name throws, as the host does.
    /// </summary>
    public class View : Element
    {
        private string _name;

        /// <summary>
        /// The host's View has no public constructor, and views come from static Create methods;
        /// here construction sets the name with its uniqueness check and then adds the view to the
        /// document.
        /// </summary>
        public View(Document document, string name)
        {
            Document = document;
            Name = name;
            document.Add(this);
        }

        public Document Document { get; }

        public string Name
        {
            get => _name;
            set
            {
                foreach (var element in Document.Elements)
                {
                    if (element != this && element is View other && other.Name == value)
                    {
                        throw new ArgumentException($"The name \"{value}\" is already in use.");
                    }
                }
                _name = value;
            }
        }
    }

    public class Parameter
    {
    }

    public class FamilySymbol : Element
    {
    }

    public class Dimension : Element
    {
    }

    public class IndependentTag : Element
    {
    }

    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public bool IsAlmostEqualTo(XYZ other)
        {
            return Math.Abs(X - other.X) < 1e-9 && Math.Abs(Y - other.Y) < 1e-9 && Math.Abs(Z - other.Z) < 1e-9;
        }

        public override string ToString() => $"({X:0.000000000}, {Y:0.000000000}, {Z:0.000000000})";
    }

    public abstract class Curve
    {
        private readonly XYZ[] _endPoints;

        protected Curve(XYZ start, XYZ end)
        {
            _endPoints = new[] { start, end };
        }

        /// <summary>
        /// Index 0 is the start and 1 the end; any other index throws, as the host does.
        /// </summary>
        public XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return _endPoints[index];
        }
    }

    public class Line : Curve
    {
        private Line(XYZ start, XYZ end) : base(start, end)
        {
        }

        /// <summary>
        /// Accepts any two points, even equal ones, unlike the host, which throws when they are
        /// closer than its short-curve tolerance.
        /// </summary>
        public static Line CreateBound(XYZ start, XYZ end) => new Line(start, end);
    }

    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithCommit,
        ProceedWithRollBack,
        WaitForUserInput
    }

    public enum FailureResolutionType
    {
        Default,
        DeleteElements,
        FixElements,
        SkipElements
    }

    public class FailureDefinitionId
    {
        private readonly Guid _guid;

        public FailureDefinitionId(Guid guid)
        {
            _guid = guid;
        }

        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a?._guid == b?._guid;
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
        public override bool Equals(object obj) => obj is FailureDefinitionId other && this == other;
        public override int GetHashCode() => _guid.GetHashCode();
    }

    public static class BuiltInFailures
    {
        public static class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("6d47f1c6-4b61-4f0e-9a8b-0c3a5e1d2f10"));
        }
    }

    public class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _definitionId;

        public FailureMessageAccessor(FailureDefinitionId definitionId)
        {
            _definitionId = definitionId;
        }

        public FailureDefinitionId GetFailureDefinitionId() => _definitionId;
    }

    /// <summary>
    /// Serves the failure messages of one transaction and the resolutions already tried for each.
    /// </summary>
    public class FailuresAccessor
    {
        private readonly Dictionary<FailureMessageAccessor, IList<FailureResolutionType>> _messages;

        /// <summary>
        /// The host creates FailuresAccessor itself with no public constructor; here the caller
        /// supplies the messages and their tried resolutions.
        /// </summary>
        public FailuresAccessor(Dictionary<FailureMessageAccessor, IList<FailureResolutionType>> messages)
        {
            _messages = messages;
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => new List<FailureMessageAccessor>(_messages.Keys);

        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failureMessage) => _messages[failureMessage];
    }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
