/*
 * Holds one string value and outputs it in three ways: as a UTF-8 block prefixed with its byte
 * length, as a line of text with control characters masked, or through the DataContract-serialized
 * Value property.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.Serialization;

namespace IppLib
{
    [DataContract]
    public class StrValue : IValue
    {
        string _value;

        StrValue() { }
        public StrValue(string value)
        {
            _value = value;
        }

        #region Properties

        [DataMember]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public bool IsSelected { get; set; } = false;

        public bool IsEnabled { get; set; } = false;
        #endregion

        #region メソッド

        /// <summary>
        /// バイナリ変換
        /// </summary>
        /// <returns>バイナリ値</returns>
        public List<byte> Serialize()
        {
            List<byte> block = new List<byte>();
            byte[] bytes = Encoding.UTF8.GetBytes(_value);
            // The prefix is the UTF-8 byte count, not the character count: "aé" gives 3.
            block.AddRange(ByteOrder.WriteBytes((ushort)bytes.Length));
            block.AddRange(bytes);
            return block;
        }

        /// <summary>
        /// Each run of Unicode category C characters becomes a single "?", so "a\r\nb" is written
        /// as "a?b".
        /// </summary>
        public void WriteValue(IndentedTextWriter tw)
        {
            // 制御文字を置換する
            tw.WriteLine(Regex.Replace(_value, @"\p{C}+", "?"));
        }

        /// <summary>
        /// Returns the raw value, with no control-character masking.
        /// </summary>
        public override string ToString()
        {
            return _value;
        }
        #endregion
    }
}
