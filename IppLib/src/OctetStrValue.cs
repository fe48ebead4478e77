/*
 * Holds the simpler IPP value kinds: raw octet strings, 32-bit unsigned integers, and two empty
 * placeholders. Each Serialize returns a length prefix followed by the value bytes, to follow an
 * attribute's tag and name. The DataContract-visible Value is text: Base64 for octets and decimal
 * for integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace IppLib
{
    [DataContract]
    public class OctetStrValue : IValue
    {
        [DataMember]
        public string Value
        {
            // Base64 keeps arbitrary bytes intact as DataContract text; setting text that is not
            // valid Base64 throws FormatException.
            get { return System.Convert.ToBase64String(_value); }
            set { _value = System.Convert.FromBase64String(value); }
        }
        private byte[] _value;
        public bool IsEnabled { get; set; }
        public bool IsSelected { get; set; }
        private OctetStrValue()
        {

        }
        public OctetStrValue(byte[] value)
        {
            _value = value;
        }

        public List<byte> Serialize()
        {
            var val = new List<byte>();
            val.AddRange(ByteOrder.WriteBytes((ushort)_value.Length));
            val.AddRange(_value);
            return val;
        }
        public void WriteValue(IndentedTextWriter tw)
        {
            // Bytes outside printable ASCII 32 to 126 are shown as '?' one by one, so a two-byte
            // UTF-8 character prints as "??" and control bytes never reach the writer.
            var ba = _value.Select(x => x < 32 || x > 126 ? (byte)'?' : x).ToArray();
            tw.WriteLine(Encoding.UTF8.GetString(ba));
        }
        public override string ToString()
        {
            var ba = _value.Select(x => x < 32 || x > 126 ? (byte)'?' : x).ToArray();
            return Encoding.UTF8.GetString(ba);
        }
    }
    [DataContract]
    public class IntValue : IValue
    {
        private uint _value;
        public bool IsEnabled { get; set; }
        public bool IsSelected { get; set; }
        private IntValue()
        { }
        public IntValue(uint value)
        {
            _value = value;
        }
        public List<byte> Serialize()
        {
            var val = new List<byte>();
            val.AddRange(ByteOrder.WriteBytes((ushort)4));
            val.AddRange(ByteOrder.WriteBytes(_value));
            return val;
        }
        public void WriteValue(IndentedTextWriter tw)
        {
            tw.WriteLine(_value.ToString());
        }
        public override string ToString()
        {
            return _value.ToString();
        }
        [DataMember]
        public string Value
        {
            get { return _value.ToString(); }
            // An empty string leaves the current value unchanged; text that is not a whole number
            // from 0 to uint.MaxValue makes Convert.ToUInt32 throw.
            set { if (value.Length > 0) _value = Convert.ToUInt32(value); }
        }
    }

    /// <summary>
    /// NoValue and Unknown carry no data: Serialize returns two zero bytes, a zero value length,
    /// and Value reads empty and discards writes.
    /// </summary>
    public class NoValue : IValue
    {
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }

        public string Value
        {
            get { return ""; }
            set { }
        }
        public System.Collections.Generic.List<byte> Serialize()
        {
            return new byte[2].ToList();
        }

        public void WriteValue(IndentedTextWriter tw)
        {
            tw.WriteLine(Value);
        }
    }
    public class Unknown : IValue
    {
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }

        public string Value
        {
            get { return ""; }
            set { }
        }
        public System.Collections.Generic.List<byte> Serialize()
        {
            return new byte[2].ToList();
        }

        public void WriteValue(IndentedTextWriter tw)
        {
            tw.WriteLine(Value);
        }
    }
}
