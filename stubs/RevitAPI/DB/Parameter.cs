// Stand-in for Revit's API (Revit is not on these machines): parameters, their definitions and
// data type ids, with only the members the project's code calls.
namespace Autodesk.Revit.DB
{
    public class Parameter
    {
        private string _value;

        public Parameter(Definition definition)
        {
            Definition = definition;
        }

        public Definition Definition { get; }

        /// <summary>
        /// Keeps any text and always returns true. Revit's Parameter.Set refuses a read-only
        /// parameter, which this stub has no notion of.
        /// </summary>
        public bool Set(string value)
        {
            _value = value;
            return true;
        }

        public string AsString()
        {
            return _value;
        }
    }

    public class Definition
    {
        private readonly ForgeTypeId _dataType;

        public Definition(string name, ForgeTypeId dataType)
        {
            Name = name;
            _dataType = dataType;
        }

        public string Name { get; }

        public ForgeTypeId GetDataType()
        {
            return _dataType;
        }
    }

    public class ForgeTypeId
    {
        public ForgeTypeId(string typeId)
        {
            TypeId = typeId;
        }

        public string TypeId { get; }

        public static bool operator ==(ForgeTypeId a, ForgeTypeId b) => Equals(a, b);
        public static bool operator !=(ForgeTypeId a, ForgeTypeId b) => !Equals(a, b);

        public override bool Equals(object obj)
        {
            return obj is ForgeTypeId other && other.TypeId == TypeId;
        }

        public override int GetHashCode()
        {
            return TypeId.GetHashCode();
        }
    }

    public static class SpecTypeId
    {
        public static class String
        {
            public static ForgeTypeId Text { get; } = new ForgeTypeId("autodesk.spec:spec.string-2.0.0");
        }
    }
}
