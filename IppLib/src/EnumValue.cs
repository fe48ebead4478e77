/*
 * Wraps a member of an enum type T as an IPP enum value. Serialize writes a length of 4 and then
 * the member's number as a 32-bit unsigned integer, while text goes through the GetText extension
 * in both directions. The string constructor and the Value setter search all members of T for
 * matching text. Each subclass fixes T to one enum and only forwards both constructors, giving
 * concrete types that Attribute lists as DataContract known types.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace IppLib
{
    [DataContract]
    public class EnumValue<T> : IValue
    {
        [DataMember]
        public string Value
        {

            get { return ((Enum)_value).GetText(); }
            set
            {
                // Input is lowered before comparing, so mixed-case text matches only members whose
                // GetText is lowercase; when no member matches, ArgumentException is thrown and
                // the old value stays.
                foreach (Enum val in Enum.GetValues(typeof(T)))
                    if (val.GetText() == value.ToLower())
                    {
                        _value = val;
                        return;
                    }
                throw new ArgumentException("**Error: " + value + " is not a valid value for enumerated type " + typeof(T).ToString());
            }
        }

        /// <summary>
        /// Holds the boxed enum member; only the text form in Value is a data member.
        /// </summary>
        protected object _value;

        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }

        private EnumValue()
        {
        }
        /// <summary>
        /// The enum check happens at run time, so a non-enum T throws here rather than failing at
        /// compile time.
        /// </summary>
        public EnumValue(T value)
        {
            if (typeof(T).IsEnum)
                _value = value;
            else
                throw new ArgumentException("Argument must be enum type", "value");
        }
        public EnumValue(string value)
        {
            Value = value;
        }
        public List<byte> Serialize()
        {
            List<byte> val = new List<byte>();
            var v = (Enum)_value;
            val.AddRange(ByteOrder.WriteBytes((ushort)4));
            val.AddRange(ByteOrder.WriteBytes((uint)Convert.ChangeType(v, v.GetType())));
            return val;
        }
        public void WriteValue(IndentedTextWriter tw)
        {
            tw.WriteLine(Value);
        }
        public override string ToString()
        {
            return Value;
        }
    }

    [Serializable]
    public class EnumFinishings : EnumValue<Finishings>
    {
        public EnumFinishings(Finishings value)
           : base(value)
        { }
        public EnumFinishings(string value)
           : base(value)
        { }
    }
    [Serializable]
    public class EnumOrientation : EnumValue<Orientations>
    {
        public EnumOrientation(Orientations value)
           : base(value)
        { }
        public EnumOrientation(string value)
           : base(value)
        { }
    }
    [Serializable]
    public class EnumPrintQuality : EnumValue<PrintQuality>
    {
        public EnumPrintQuality(PrintQuality value)
           : base(value)
        { }
        public EnumPrintQuality(string value)
           : base(value)
        { }
    }


    [Serializable]
    public class EnumOperations : EnumValue<Opid>
    {
        public EnumOperations(Opid value)
           : base(value)
        { }
        public EnumOperations(string value)
           : base(value)
        { }
    }

    [Serializable]
    public class EnumJobState : EnumValue<JobState>
    {
        public EnumJobState(JobState value)
           : base(value)
        { }
        public EnumJobState(string value)
           : base(value)
        { }
    }

    [Serializable]
    public class EnumPrinterState : EnumValue<PrinterState>
    {
        public EnumPrinterState(PrinterState value)
           : base(value)
        { }
        public EnumPrinterState(string value)
           : base(value)
        { }
    }


}
