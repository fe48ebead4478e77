namespace IppLib
{
    public static class RecordReader
    {
        /// <summary>
        /// Picks the enum wrapper by attribute name. An enum the library does not name is still a
        /// four-byte integer on the wire, so it is kept as an IntValue.
        /// </summary>
        public static IValue EnumFactory(string name, uint value)
        {
            switch (name)
            {
                case "operations-supported":
                    return new EnumOperations((Opid)value);
                case "finishings":
                case "finishings-default":
                case "finishings-supported":
                    return new EnumFinishings((Finishings)value);
                case "orientation-requested":
                case "orientation-requested-default":
                case "orientation-requested-supported":
                    return new EnumOrientation((Orientations)value);
                case "print-quality":
                case "print-quality-default":
                case "print-quality-supported":
                    return new EnumPrintQuality((PrintQuality)value);
                case "printer-state":
                    return new EnumPrinterState((PrinterState)value);
                case "job-state":
                    return new EnumJobState((JobState)value);
                default:
                    return new IntValue(value);
            }
        }
    }
}
