/*
 * Wraps a DateTime as an IPP dateTime value, written as an 11-byte field in the DateAndTime
 * layout, and shown or restored as text through DateTime.ToString and DateTime.Parse under the
 * current culture.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace IppLib
{
    [DataContract]
    internal class DateValue : IValue
    {
        private DateTime _value;
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; set; }
        private DateValue()
        {
        }
        public DateValue(DateTime value)
        {
            _value = value;
        }
        /// <summary>
        /// Eleven bytes: a two-byte year, one byte each for month, day, hour, minute, second and
        /// tenths of a second (750 ms gives 7), then a sign and the absolute offset hours and
        /// minutes, so an offset of -05:30 ends with '-', 5, 30.
        /// </summary>
        public List<byte> Serialize()
        {
            const int valLength = 11;
            List<byte> val = new List<byte>();
            val.AddRange(ByteOrder.WriteBytes((ushort)valLength));
            val.AddRange(ByteOrder.WriteBytes((ushort)_value.Year));
            val.Add((byte)_value.Month);
            val.Add((byte)_value.Day);
            val.Add((byte)_value.Hour);
            val.Add((byte)_value.Minute);
            val.Add((byte)_value.Second);
            val.Add((byte)(_value.Millisecond / 100));
            // The value's own offset from UTC: zero for a UTC time, else the local one at that date.
            TimeSpan ts = TimeZoneInfo.Local.GetUtcOffset(_value);
            val.Add((byte)(ts >= TimeSpan.Zero ? '+' : '-'));
            val.Add((byte)(Math.Abs(ts.Hours)));
            val.Add((byte)(Math.Abs(ts.Minutes)));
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
            set { _value = DateTime.Parse(value); }
        }
    }
}
