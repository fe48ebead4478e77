/*
 * Represents an IPP rangeOfInteger as two unsigned integers, and ResolutionValue extends it with a
 * units byte. Both serialize as a length prefix followed by the two 4-byte integers, the
 * resolution adding one units byte. Both exchange their data as comma-separated text in Value,
 * which ToString and WriteValue reuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace IppLib
{
    [DataContract]
    public class RangeValue : IValue
    {
        protected Tuple<uint, uint> _value;
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }
        public RangeValue()
        {
        }
        public RangeValue(Tuple<uint, uint> value)
        {
            _value = value;
        }

        public virtual List<byte> Serialize()
        {
            List<byte> val = new List<byte>();
            // Length 8 covers the two 4-byte integers, lower bound first.
            val.AddRange(ByteOrder.WriteBytes((ushort)8));
            val.AddRange(ByteOrder.WriteBytes(_value.Item1));
            val.AddRange(ByteOrder.WriteBytes(_value.Item2));
            return val;
        }
        public virtual void WriteValue(IndentedTextWriter tw)
        {
            tw.WriteLine(ToString());
        }
        public override string ToString()
        {
            return Value;
        }
        [DataMember]
        public virtual string Value
        {
            get { return _value.Item1.ToString() + "," + _value.Item2.ToString(); }
            set
            {
                // At least two comma parts are needed and extra parts are ignored, so "1,5,9"
                // gives 1 to 5; non-numeric or negative parts make Convert.ToUInt32 throw.
                string[] s = value.Split(new char[] { ',' });
                if (s.Count() < 2)
                    throw new ArgumentException("Invalid range value: \"" + value + "\" must be in the form of \"nn,nn\"");
                _value = new Tuple<uint, uint>(Convert.ToUInt32(s[0]), Convert.ToUInt32(s[1]));
            }
        }
    }

    [DataContract]
    public class ResolutionValue : RangeValue
    {
        private ResolutionUnits _units;
        private ResolutionValue()
        { }
        public ResolutionValue(Tuple<uint, uint> value, byte units)
        {
            _value = value;
            _units = (ResolutionUnits)units;
        }
        public override List<byte> Serialize()
        {
            // Byte 1 of the base length prefix, which holds the 8, becomes 9 so the length also
            // counts the units byte appended last.
            List<byte> val = base.Serialize();
            val[1] = 9;
            val.Add((byte)_units);
            return val;
        }
        public override void WriteValue(IndentedTextWriter tw)
        {
            tw.WriteLine(Value);
        }
        public override string ToString()
        {
            return Value;
        }
        [DataMember]
        public override string Value
        {
            get { return base.Value + "," + _units.GetText(); }
            set
            {
                string[] s = value.Split(new char[] { ',' });
                // Exactly three parts are required; the numbers go through Convert.ToUInt32 and
                // the units part is trimmed before it is matched against each ResolutionUnits
                // member's GetText.
                if (s.Count() != 3)
                    throw new ArgumentException("Invalid resolution value: \"" + value + "\". Must be in the form of \"nn,nn,dpi|dpcm\"");
                _value = new Tuple<uint, uint>(Convert.ToUInt32(s[0]), Convert.ToUInt32(s[1]));
                // Units that match none are refused; text such as "300,300,dpi" parses.
                _units = 0;
                foreach (Enum val in Enum.GetValues(typeof(ResolutionUnits)))
                    if (val.GetText() == s[2].Trim())
                        _units = (ResolutionUnits)val;
                if (_units == 0)
                    throw new ArgumentException("Invalid resolution value: \"" + value + "\". Must be in the form of \"nn,nn,dpi|dpcm\"");
            }
        }
    }
}
