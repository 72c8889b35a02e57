// Stand-in for LotusAPI.Controls' named input values (outside library), edited by
// FormGetUserInput.
using System.ComponentModel;

namespace LotusAPI.Controls
{
    [TypeConverter(typeof(ExpandableObjectConverter)), Newtonsoft.Json.JsonObject]
    public class Variable
    {
        public Variable(string name, object value, bool readOnly = false)
        {
            Name = name;
            Value = value;
            ReadOnly = readOnly;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public bool ReadOnly { get; set; }

        public override string ToString() => Value?.ToString() ?? "";
    }

    public class VarString : Variable
    {
        public VarString(string name, string value, bool readOnly) : base(name, value, readOnly) { }
        public static explicit operator string(VarString v) => (string)v.Value;
    }

    public class VarInt : Variable
    {
        public VarInt(string name, int value, bool readOnly) : base(name, value, readOnly) { }
        public static explicit operator int(VarInt v) => (int)v.Value;
    }

    public class VarDouble : Variable
    {
        public VarDouble(string name, double value, bool readOnly) : base(name, value, readOnly) { }
        public static explicit operator double(VarDouble v) => (double)v.Value;
    }

    public class VarBool : Variable
    {
        public VarBool(string name, bool value, bool readOnly = false) : base(name, value, readOnly) { }
        public static explicit operator bool(VarBool v) => v.Value is true;
    }
}
