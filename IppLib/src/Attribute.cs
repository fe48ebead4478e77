/*
 * Models one IPP attribute, a value tag with a name and an ordered list of values, and turns it
 * into wire bytes or an indented text dump. Values are read from the Parameters list. Serialize
 * and ToString ask the optional DynamicValueHandler only when that list is empty, while the Value
 * getter asks the handler first. An attribute tagged begCollection also carries member attributes
 * in Collection, which SerializeCollection writes recursively with its two member writers.
 * CreateIppOp builds a request whose operation group starts with the charset, language and
 * printer-uri attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.Collections.ObjectModel;

namespace IppLib
{
    /// <summary>
    /// KnownType lets DataContract serialization resolve the concrete classes stored in Parameters,
    /// which is typed by the IValue interface; a value class left off this list cannot be
    /// serialized.
    /// </summary>
    [DataContract]
    [KnownType(typeof(StrValue))]
    [KnownType(typeof(OctetStrValue))]
    [KnownType(typeof(IntValue))]
    [KnownType(typeof(BoolValue))]
    [KnownType(typeof(EnumOperations))]
    [KnownType(typeof(EnumFinishings))]
    [KnownType(typeof(EnumOrientation))]
    [KnownType(typeof(EnumPrintQuality))]
    [KnownType(typeof(EnumPrinterState))]
    [KnownType(typeof(EnumJobState))]
    [KnownType(typeof(RangeValue))]
    [KnownType(typeof(ResolutionValue))]
    [KnownType(typeof(DateValue))]
    [KnownType(typeof(NoValue))]
    [KnownType(typeof(Unknown))]

    public class Attribute
    {

        [DataMember]
        public Valtag Tag { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public ObservableCollection<IValue> Parameters
        {
            get { return _values; }
            set { _values = value; }
        }
        public IValue Value
        {
            // A handler, when attached, wins over stored values; with neither a handler nor a
            // stored value, the index throws ArgumentOutOfRangeException.
            get
            {
                var v = GetDynamicValue();
                if (v == null)
                    return _values[0];
                return v;
            }
            // The setter fills or overwrites only the first slot; any further values stay as they
            // were.
            set
            {
                if (_values.Count == 0)
                    _values.Add(value);
                else
                    _values[0] = value;
            }
        }
        [DataMember]
        public bool IsEnabled { get; set; }
        [DataMember]
        public ObservableCollection<Attribute> Collection { get { return _collection ?? (_collection = new ObservableCollection<Attribute>()); } }
        protected ObservableCollection<IValue> _values = new ObservableCollection<IValue>();
        private ObservableCollection<Attribute> _collection = new ObservableCollection<Attribute>();
        public Attribute(Valtag tag, string name)
        {
            Tag = tag;
            Name = name;
        }
        public Attribute(Valtag tag)
        {
            Tag = tag;
        }

        /// <summary>
        /// Stores no values, so Serialize and ToString fall back to the handler on every call.
        /// </summary>
        public Attribute(Valtag tag, string name, _dynamicValueHandler handler)
        {
            Tag = tag;
            Name = name;
            DynamicValueHandler += handler;
        }
        public Attribute(Valtag tag, string name, IValue value)
        {
            Tag = tag;
            Name = name;
            _values.Add(value);
        }
        public Attribute(Valtag tag, string name, params IValue[] values)
        {
            Tag = tag;
            Name = name;
            foreach (var v in values)
                _values.Add(v);
        }
        public Attribute(Valtag tag, string name, params string[] values)
        {
            Tag = tag;
            Name = name;
            foreach (var v in values)
                _values.Add(new StrValue(v));
        }
        public Attribute(Valtag tag, string name, params uint[] values)
        {
            Tag = tag;
            Name = name;
            foreach (var v in values)
                _values.Add(new IntValue(v));
        }
        public Attribute(Valtag tag, string name, bool value)
        {
            Tag = tag;
            Name = name;
            _values.Add(new BoolValue(value));
        }
        public Attribute(Valtag tag, string name, params Enum[] values)
        {
            Tag = tag;
            Name = name;
            // Each member is passed as attribute name and numeric value to
            // RecordReader.EnumFactory, which builds the value object.
            foreach (var v in values)
                _values.Add(RecordReader.EnumFactory(name, (uint)(object)v));
        }

        public delegate IValue _dynamicValueHandler(Attribute a);

        public event _dynamicValueHandler DynamicValueHandler;

        protected IValue GetDynamicValue()
        {
            if (DynamicValueHandler == null)
                return null;
            return DynamicValueHandler(this);
        }

        /// <summary>
        /// Layout: tag byte, name length in UTF-8 bytes (not characters) and the name, then the
        /// first value with its own length prefix. Every further value repeats the tag with a zero
        /// name length, which IPP reads as one more value of the same attribute; two keywords give
        /// tag, name, v1, tag, 0, v2. Stored values take precedence over the handler here, and with
        /// neither a zero value length is written.
        /// </summary>
        public byte[] Serialize()
        {
            var val = new List<byte>();
            val.Add((byte)Tag);
            if (Name != null)
            {
                val.AddRange(ByteOrder.WriteBytes((ushort)Encoding.UTF8.GetByteCount(Name)));
                val.AddRange(Encoding.UTF8.GetBytes(Name));
            }
            else
                val.AddRange(ByteOrder.WriteBytes((ushort)0));
            if (_values.Count > 0)
            {
                val.AddRange(_values[0].Serialize());
                for (var i = 1; i < _values.Count; i++)
                {
                    val.Add((byte)Tag);
                    val.AddRange(ByteOrder.WriteBytes((ushort)0));
                    val.AddRange(_values[i].Serialize());
                }

            }
            else
            {
                var v = GetDynamicValue();
                if (v != null)
                {
                    val.AddRange(v.Serialize());
                }
                else
                    val.AddRange(ByteOrder.WriteBytes((ushort)0));
            }
            // Members follow only for begCollection; a Collection filled under any other tag is
            // left out of the bytes, though ToString still prints it.
            if (Tag == Valtag.begCollection)
            {
                val.AddRange(SerializeCollection(Collection.AsEnumerable()));
            }
            return val.ToArray();
        }
        /// <summary>
        /// Each member becomes a memberAttrName entry carrying its name, then its own tag with an
        /// empty name and its first value, then its extra values, then its own members when it is
        /// itself a begCollection. Only Parameters are read, never a member's handler. The closing
        /// endCollection with zero name and value lengths is all an empty collection produces.
        /// </summary>
        private IEnumerable<byte> SerializeCollection(IEnumerable<Attribute> col)
        {
            var val = new List<byte>();
            foreach (var v in col)
            {
                val.AddRange(WriteMemberAttrName(v));
                val.AddRange(WriteMemberAttrValue(v));
                for (int i = 1; i < v.Parameters.Count; i++)
                {
                    val.Add((byte)v.Tag);
                    val.AddRange(ByteOrder.WriteBytes((ushort)0));
                    val.AddRange(v.Parameters[i].Serialize());
                }
                if (v.Tag == Valtag.begCollection)
                    val.AddRange(SerializeCollection(v.Collection));
            }
            val.Add((byte)Valtag.endCollection);
            val.AddRange(ByteOrder.WriteBytes((ushort)0));
            val.AddRange(ByteOrder.WriteBytes((ushort)0));
            return val.ToArray();
        }

        /// <summary>
        /// Collection members keep the name field empty and carry their name in the value field:
        /// tag, zero name length, then name length and UTF-8 bytes.
        /// </summary>
        private IEnumerable<byte> WriteMemberAttrName(Attribute a)
        {
            List<byte> val = new List<byte>();
            val.Add((byte)Valtag.memberAttrName);
            val.AddRange(ByteOrder.WriteBytes((ushort)0));
            if (a.Name != null)
            {
                val.AddRange(ByteOrder.WriteBytes((ushort)Encoding.UTF8.GetByteCount(a.Name)));
                val.AddRange(Encoding.UTF8.GetBytes(a.Name));
            }
            else
                val.AddRange(ByteOrder.WriteBytes((ushort)0)); // empty member name
            return val;
        }
        private IEnumerable<byte> WriteMemberAttrValue(Attribute a)
        {
            List<byte> val = new List<byte>();
            val.Add((byte)a.Tag);
            val.AddRange(ByteOrder.WriteBytes((ushort)0));
            if (a.Parameters.Count > 0)
                val.AddRange(a.Parameters[0].Serialize());
            else
                val.AddRange(ByteOrder.WriteBytes((ushort)0)); // empty member value
            return val;
        }
        /// <summary>
        /// Each call raises the indent for its own line and restores it on exit; members get one
        /// more level on top, so a member's line sits two levels below its parent's.
        /// </summary>
        public void ToString(IndentedTextWriter tw)
        {
            tw.Indent += 1;
            tw.Write(Name != null ? "(" + Tag.GetText() + ") " + Name + ": " : "(" + Tag.GetText() + ")");
            // Unlike Serialize, a null first value counts as empty here and falls through to the
            // handler.
            if (_values.Count > 0 && _values[0] != null)
            {
                _values[0].WriteValue(tw);
                tw.Indent += 1;
                for (int i = 1; i < _values.Count; i++)
                {
                    _values[i].WriteValue(tw);
                }
                tw.Indent--;
            }
            else
            {
                var v = GetDynamicValue();
                if (v != null)
                    v.WriteValue(tw);
                else
                    tw.WriteLine("");
            }
            if (Collection.Count > 0)
            {
                tw.Indent++;
                foreach (var a in Collection)
                    a.ToString(tw);
                tw.Indent--;
            }
            tw.Indent -= 1;
        }

        /// <summary>
        /// IPP requires attributes-charset and attributes-natural-language to open the operation
        /// group in this order; printer-uri names the target printer and requestId passes straight
        /// to IppOp.
        /// </summary>
        public static IppOp CreateIppOp(Opid operation, string uri, uint requestId)
        {
            IppOp val = new IppOp(operation, requestId);
            val.OpAttr.Add(new Attribute(Valtag.charset, "attributes-charset", "utf-8"));
            val.OpAttr.Add(new Attribute(Valtag.naturalLanguage, "attributes-natural-language", "en"));
            val.OpAttr.Add(new Attribute(Valtag.uri, "printer-uri", uri));
            return val;
        }
    }
}
