/*
 * Wraps a boolean as an IPP value: Serialize writes a length of 1 and then a single 0 or 1 byte.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace IppLib
{
    [DataContract]
    internal class BoolValue : IValue
    {
        private bool _value;
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }
        private BoolValue()
        {
        }
        public BoolValue(bool value)
        {
            _value = value;
        }
        public List<byte> Serialize()
        {
            List<byte> val = new List<byte>();
            val.AddRange(ByteOrder.WriteBytes((ushort)1));
            val.Add((byte)(_value == false ? 0 : 1));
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
        /// <summary>
        /// Only this text is a data member, so the boolean round-trips as a string; the setter
        /// ignores case and turns anything else, such as "yes", into false.
        /// </summary>
        [DataMember]
        public string Value
        {
            get { return _value.ToString(); }
            set { _value = value.ToLower() == "true"; }
        }
    }
}
