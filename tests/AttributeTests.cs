/*
 * Checks the IppLib attribute model against hand-written wire bytes and text. Wire builds the
 * expected bytes, and MediaCol supplies a two-level collection that the nesting, text and
 * data-contract tests share; each test builds attributes or values, serializes or prints them, and
 * compares. Every record has one shape: a value tag, a two-byte big-endian name length and name,
 * then a two-byte value length and value. Other tests read values back from text, pick enum
 * wrappers by attribute name, check the head attributes of a new request and round-trip through
 * DataContractSerializer.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using IppLib;
using Xunit;
using Attribute = IppLib.Attribute;

// One test changes the machine's time zone for a moment, which no other test may see.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AttributeTests
{
    /// <summary>Strings become their UTF-8 bytes, numbers single bytes.</summary>
    static byte[] Wire(params object[] parts) =>
        parts.SelectMany(p => p is string s ? Encoding.UTF8.GetBytes(s) : new[] { Convert.ToByte(p) }).ToArray();

    /// <summary>
    /// Builds media-col holding a nested media-size collection with one integer, and a media-type
    /// keyword with two values, so one fixture covers nested collections, members and additional
    /// values.
    /// </summary>
    static Attribute MediaCol()
    {
        var size = new Attribute(Valtag.begCollection, "media-size");
        size.Collection.Add(new Attribute(Valtag.integer, "x-dimension", 21000u));
        var col = new Attribute(Valtag.begCollection, "media-col");
        col.Collection.Add(size);
        col.Collection.Add(new Attribute(Valtag.keyword, "media-type", "plain", "glossy"));
        return col;
    }

    [Fact]
    public void SerializesStringAttribute()
    {
        // Traced: tag 0x44 for keyword, name length 0,5 for "sides", value length 0,9 for
        // "one-sided"; both lengths are two bytes, high byte first.
        Assert.Equal(Wire(0x44, 0, 5, "sides", 0, 9, "one-sided"),
            new Attribute(Valtag.keyword, "sides", "one-sided").Serialize());
    }

    [Fact]
    public void SerializesEachValueKind()
    {
        // The integer 2 has value length 0,4 and four big-endian bytes 0,0,0,2; the boolean takes
        // one byte; the enum writes its number, 4 for staple.
        Assert.Equal(Wire(0x21, 0, 6, "copies", 0, 4, 0, 0, 0, 2), new Attribute(Valtag.integer, "copies", 2u).Serialize());
        Assert.Equal(Wire(0x22, 0, 1, "b", 0, 1, 1), new Attribute(Valtag.boolean, "b", true).Serialize());
        Assert.Equal(Wire(0x23, 0, 10, "finishings", 0, 4, 0, 0, 0, 4), new Attribute(Valtag._enum, "finishings", Finishings.staple).Serialize());
        // A value object alone serializes only its length and content, with no tag or name: the
        // range is 8 bytes, lower 1 then upper 10, four bytes each.
        Assert.Equal(Wire(0, 8, 0, 0, 0, 1, 0, 0, 0, 10), new RangeValue(Tuple.Create(1u, 10u)).Serialize());
        // 600 is 0x0258 and 300 is 0x012c, followed by the unit byte 3, nine bytes in all.
        Assert.Equal(Wire(0, 9, 0, 0, 2, 0x58, 0, 0, 1, 0x2c, 3), new ResolutionValue(Tuple.Create(600u, 300u), 3).Serialize());
        // Eleven bytes: year 2026 as 0x07ea, then month, day, hour, minute and second, then 750 ms
        // as 7 tenths, then the sign, hours and minutes of the offset, zero for a UTC time.
        Assert.Equal(Wire(0, 11, 0x07, 0xea, 12, 13, 15, 4, 5, 7, "+", 0, 0),
            new DateValue(new DateTime(2026, 12, 13, 15, 4, 5, 750, DateTimeKind.Utc)).Serialize());
        Assert.Equal(Wire(0, 2, 1, 0xff), new OctetStrValue(new byte[] { 1, 0xff }).Serialize());
        // A noValue attribute with no value object still writes its tag and a zero value length;
        // the unsupported tag does the same with an explicit NoValue.
        Assert.Equal(Wire(0x13, 0, 1, "x", 0, 0), new Attribute(Valtag.noValue, "x").Serialize());
        Assert.Equal(Wire(0x10, 0, 1, "x", 0, 0), new Attribute(Valtag.unsupported, "x", new NoValue()).Serialize());
    }

    [Theory]
    [InlineData("Asia/Kolkata", "+", 5, 30)]
    [InlineData("America/St_Johns", "-", 3, 30)]
    public void DateCarriesItsOwnOffsetFromUtc(string zone, string sign, int hours, int minutes)
    {
        // Saves TZ so it can be restored; ClearCachedData drops the cached local zone, so the
        // changed TZ is used when the local date is converted.
        var machineZone = Environment.GetEnvironmentVariable("TZ");
        Environment.SetEnvironmentVariable("TZ", zone);
        TimeZoneInfo.ClearCachedData();
        try
        {
            var bytes = new DateValue(new DateTime(2026, 1, 15, 12, 0, 0, DateTimeKind.Local)).Serialize();
            // Skips the two length bytes and eight date bytes to compare only the three offset
            // bytes; in January Kolkata is 5:30 ahead of UTC and St. John's 3:30 behind.
            Assert.Equal(Wire(sign, hours, minutes), bytes.Skip(10).ToArray());
        }
        finally
        {
            Environment.SetEnvironmentVariable("TZ", machineZone);
            TimeZoneInfo.ClearCachedData();
        }
    }

    [Fact]
    public void SerializesSeveralValuesAndDynamicValue()
    {
        // The second value repeats the tag with a zero name length, which marks it as another
        // value of k rather than a new attribute.
        Assert.Equal(Wire(0x44, 0, 1, "k", 0, 1, "a", 0x44, 0, 0, 0, 2, "bc"),
            new Attribute(Valtag.keyword, "k", "a", "bc").Serialize());
        // The value is a function of the attribute; its result, 7, is written as an ordinary
        // integer.
        Assert.Equal(Wire(0x21, 0, 6, "job-id", 0, 4, 0, 0, 0, 7),
            new Attribute(Valtag.integer, "job-id", a => new IntValue(7)).Serialize());
    }

    [Fact]
    public void SerializesNestedCollections()
    {
        // A collection opens with tag 0x34 and an empty value; each member is a 0x4a record with
        // an empty name and the member name as its value, followed by the member's value with an
        // empty name; 0x37 closes each collection. The nested media-size is itself such a member
        // value, and 21000 is 0x5208.
        Assert.Equal(Wire(0x34, 0, 9, "media-col", 0, 0,
                0x4a, 0, 0, 0, 10, "media-size", 0x34, 0, 0, 0, 0,
                    0x4a, 0, 0, 0, 11, "x-dimension", 0x21, 0, 0, 0, 4, 0, 0, 0x52, 0x08,
                    0x37, 0, 0, 0, 0,
                0x4a, 0, 0, 0, 10, "media-type", 0x44, 0, 0, 0, 5, "plain", 0x44, 0, 0, 0, 6, "glossy",
                0x37, 0, 0, 0, 0),
            MediaCol().Serialize());
    }

    [Fact]
    public void NameLengthsCountUtf8Bytes()
    {
        var col = new Attribute(Valtag.begCollection, "c");
        col.Collection.Add(new Attribute(Valtag.integer, "é", 1u));
        // é is two UTF-8 bytes, so the name length is 2, not its one character.
        Assert.Equal(Wire(0x42, 0, 2, "é", 0, 1, "x"), new Attribute(Valtag.nameWithoutLanguage, "é", "x").Serialize());
        // Skip(6) passes the outer header 0x34, 0,1, "c", 0,0; the next seven bytes are the
        // member-name record, whose value length 2 also counts bytes.
        Assert.Equal(Wire(0x4a, 0, 0, 0, 2, "é"), col.Serialize().Skip(6).Take(7).ToArray());
    }

    [Fact]
    public void WritesIndentedText()
    {
        var sw = new StringWriter();
        MediaCol().ToString(new IndentedTextWriter(sw, "  "));
        // The writer starts at two spaces, each collection level adds four, and an additional
        // value goes on its own line two spaces past its attribute's line.
        Assert.Equal(string.Join(Environment.NewLine,
            "  (begin-collection) media-col: ",
            "      (begin-collection) media-size: ",
            "          (integer) x-dimension: 21000",
            "      (keyword) media-type: plain",
            "        glossy", ""), sw.ToString());
    }

    [Theory]
    [InlineData("operations-supported", 2u, typeof(EnumOperations), "print-job")]
    [InlineData("finishings-default", 4u, typeof(EnumFinishings), "staple")]
    [InlineData("orientation-requested", 4u, typeof(EnumOrientation), "landscape")]
    [InlineData("print-quality-supported", 5u, typeof(EnumPrintQuality), "high")]
    [InlineData("printer-state", 3u, typeof(EnumPrinterState), "idle")]
    [InlineData("job-state", 9u, typeof(EnumJobState), "completed")]
    [InlineData("media-source", 7u, typeof(IntValue), "7")]
    public void EnumFactoryPicksWrapperByName(string name, uint code, Type type, string text)
    {
        // media-source is not a case of the factory, so it falls back to IntValue, whose text is
        // the number.
        var value = RecordReader.EnumFactory(name, code);
        Assert.IsType(type, value);
        Assert.Equal(text, value.Value);
    }

    [Fact]
    public void ReadsAndWritesTextForms()
    {
        // Parsing an orientation ignores case: "Reverse-Landscape" gives the same text as
        // reverseLandscape.
        Assert.Equal(Orientations.reverseLandscape.GetText(), new EnumOrientation("Reverse-Landscape").Value);
        // opAttr's text is its member name, while the status code's text is a hyphenated protocol
        // name.
        Assert.Equal("opAttr", Dlimtag.opAttr.GetText());
        Assert.Equal("client-error-attributes-not-settable", ((Status)0x0413).GetText());
        // Resolution text is two numbers and a unit word; setting Value replaces the resolution
        // and unit given to the constructor.
        Assert.Equal("300,600,dpcm", new ResolutionValue(Tuple.Create(1u, 1u), 3) { Value = "300,600,dpcm" }.Value);
        Assert.Equal("1,10", new RangeValue { Value = "1,10" }.Value);
        // Octet strings read as Base64 text.
        Assert.Equal("AQI=", new OctetStrValue(new byte[] { 1, 2 }).Value);
    }

    [Fact]
    public void RefusesBadText()
    {
        // Each bad form fails when the text is parsed: an unknown orientation word, a range with
        // one number, an unknown unit, a resolution without a unit; a non-numeric integer gives
        // FormatException instead.
        Assert.Throws<ArgumentException>(() => new EnumOrientation("sideways"));
        Assert.Throws<ArgumentException>(() => new RangeValue { Value = "5" });
        Assert.Throws<ArgumentException>(() => new ResolutionValue(Tuple.Create(1u, 1u), 3) { Value = "600,600,dpix" });
        Assert.Throws<ArgumentException>(() => new ResolutionValue(Tuple.Create(1u, 1u), 3) { Value = "600,600" });
        Assert.Throws<FormatException>(() => new IntValue(1) { Value = "many" });
    }

    [Fact]
    public void CreateIppOpPutsHeadAttributesFirst()
    {
        var op = Attribute.CreateIppOp(Opid.printJob, "ipp://printer.local/ipp/print", 42);
        op.OpAttr.Add(new Attribute(Valtag.nameWithoutLanguage, "job-name", "report"));
        Assert.Equal((Opid.printJob, 42u), (op.Operation, op.RequestId));
        // CreateIppOp adds charset, natural language and printer-uri in that order, so attributes
        // added later follow them.
        Assert.Equal(new[] { "attributes-charset:utf-8", "attributes-natural-language:en", "printer-uri:ipp://printer.local/ipp/print", "job-name:report" },
            op.OpAttr.Select(a => a.Name + ":" + a.Value.Value));
    }

    [Fact]
    public void RoundTripsAsDataContract()
    {
        var col = MediaCol();
        col.Collection.Add(new Attribute(Valtag._enum, "job-state", JobState.completed));
        col.Collection.Add(new Attribute(Valtag.resolution, "printer-resolution", new ResolutionValue(Tuple.Create(600u, 600u), 3)));
        var serializer = new DataContractSerializer(typeof(Attribute));
        var stream = new MemoryStream();
        serializer.WriteObject(stream, col);
        // The stream is rewound before reading back; the copy must give identical wire bytes.
        stream.Position = 0;
        var copy = (Attribute)serializer.ReadObject(stream);
        Assert.Equal(col.Serialize(), copy.Serialize());
        // Index 2 is job-state, after media-size and media-type; the copy keeps its EnumJobState
        // wrapper rather than a plain integer.
        Assert.IsType<EnumJobState>(copy.Collection[2].Value);
    }
}
