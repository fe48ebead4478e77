/*
 * Defines the IPP vocabulary the library uses. The enums hold protocol codes as their numeric
 * values, and each member's Description attribute holds the matching keyword text. A static class
 * holds print schema keyword strings, and two enums cover timing. No code here reads the
 * attributes or converts between forms, so callers do the mapping between a member, its code and
 * its keyword, and a code or keyword must change together with its member. Several enums have no
 * member at zero, so a field of those types left at its default holds an undefined value.
 */
using System;
using System.Net.Http;
using System.Xml.Serialization;
using System.Linq;
using System.ComponentModel;

// Library to implement IPP

namespace IppLib
{
    #region ppd values
    // Note. These values are taken from ppd implementation that
    // came with Microsoft Contoso sample suite.
    // It is unclear that ALL of these are required.

    // Enum values - these are required to be mapped
    // to object properties.
    public enum PrinterState : uint
    {
        /// <summary>
        /// Codes 3 to 5 are the IPP printer-state values. default(PrinterState) is 0, which
        /// Enum.IsDefined reports as undefined, so an unset field is neither idle nor any other
        /// state and needs its own check.
        /// </summary>
        [Description("idle")] idle = 3,
        [Description("processing")] processing = 4,
        [Description("stopped")] stopped = 5,
    }

    /// <summary>
    /// The type-level Description names the IPP attribute whose values these operation codes are.
    /// It is separate from each member's own keyword, so code that reads attributes must tell the
    /// type's Description from a member's.
    /// </summary>
    [Description("operations-supported")]
    public enum Opid : uint
    {
        /// <summary>
        /// Codes skip numbers such as 0x0F, 0x20, 0x21, 0x32 and 0x3E. A code read from the wire
        /// and cast to Opid can therefore be an undefined value, and ToString() then gives the
        /// number instead of a name, for example 15 rather than a keyword.
        /// </summary>
        [Description("print-job")] printJob = 0x02,
        [Description("print-uri")] printUri = 0x03,
        [Description("validate-job")] validateJob = 0x04,
        [Description("create-job")] createJob = 0x05,
        [Description("send-document")] sendDocument = 0x06,
        [Description("send-uri")] sendUri = 0x07,
        [Description("cancel-job")] cancelJob = 0x08,
        [Description("get-job-attributes")] getJobAttributes = 0x09,
        [Description("get-jobs")] getJobs = 0x0A,
        [Description("get-printer-attributes")] getPrinterAttributes = 0x0B,
        [Description("hold-job")] holdJob = 0x0C,
        [Description("release-job")] releaseJob = 0x0D,
        [Description("restart-job")] restartJob = 0x0E,

        /// <summary>
        /// The numbering restarts at 0x10 after restartJob, so the gap before it holds no defined
        /// operation.
        /// </summary>
        [Description("pause-printer")] pausePrinter = 0x10,
        [Description("resume-printer")] resumePrinter = 0x11,
        [Description("purge-jobs")] purgeJobs = 0x12,
        [Description("set-printer-attributes")] setPrinterAttributes = 0x13,
        [Description("set-job-attributes")] setJobAttributes = 0x14,
        [Description("get-printer-supported-values")] getPrinterSupportedValues = 0x15,
        [Description("create-printer-subscriptions")] createPrinterSubscriptions = 0x16,
        [Description("create-job-subscriptions")] createJobSubscriptions = 0x17,
        [Description("get-subscription-attributes")] getSubscriptionAttributes = 0x18,
        [Description("get-subscriptions")] getSubscriptions = 0x19,
        [Description("renew-subscription")] renewSubscription = 0x1A,
        [Description("cancel-subscription")] cancelSubscription = 0x1B,
        [Description("get-notifications")] getNotifications = 0x1C,

        [Description("enable-printer")] enablePrinter = 0x22,
        [Description("disable-printer")] disablePrinter = 0x23,
        [Description("pause-printer-after-current-job")] pausePrinterAfterCurrentJob = 0x24,
        [Description("hold-new-jobs")] holdNewJobs = 0x25,
        [Description("release-held-new-jobs")] releaseHeldNewJobs = 0x26,
        [Description("deactivate-printer")] deactivatePrinter = 0x27,
        [Description("activate-printer")] activatePrinter = 0x28,
        [Description("restart-printer")] restartPrinter = 0x29,
        [Description("shutdown-printer")] shutdownPrinter = 0x2A,
        [Description("startup-printer")] startupPrinter = 0x2B,
        [Description("reprocess-job")] reprocessJob = 0x2C,
        [Description("cancel-current-job")] cancelCurrentJob = 0x2D,
        [Description("suspend-current-job")] suspendCurrentJob = 0x2E,
        [Description("resume-job")] resumeJob = 0x2F,
        [Description("promote-job")] promoteJob = 0x30,
        [Description("schedule-job-after")] scheduleJobAfter = 0x31,

        [Description("cancel-document")] cancelDocument = 0x33,
        [Description("get-document-attributes")] getDocumentAttributes = 0x34,
        [Description("get-documents")] getDocuments = 0x35,
        [Description("delete-document")] deleteDocument = 0x36,
        [Description("set-document-attributes")] setDocumentAttributes = 0x37,
        [Description("cancel-jobs")] cancelJobs = 0x38,
        [Description("cancel-my-jobs")] cancelMyJobs = 0x39,
        [Description("resubmit-job")] resubmitJob = 0x3A,

        [Description("close-job")] closeJob = 0x3B,
        [Description("identify-printer")] identifyPrinter = 0x3C,
        [Description("validate-document")] validateDocument = 0x3D,

        [Description("acknowledge-document")] acknowledgeDocument = 0x3F,
        [Description("acknowledge-identify-printer")] acknowledgeIdentifyPrinter = 0x40,
        [Description("acknowledge-job")] acknowledgeJob = 0x41,
        [Description("fetch-document")] fetchDocument = 0x42,
        [Description("fetch-job")] fetchJob = 0x43,
        [Description("get-output-device-attributes")] getOutputDeviceAttributes = 0x44,
        [Description("update-active-jobs")] updateActiveJobs = 0x45,
        [Description("deregister-output-device")] deregisterOutputDevice = 0x46,
        [Description("update-document-status")] updateDocumentStatus = 0x47,
        [Description("update-job-status")] updateJobStatus = 0x48,
        [Description("update-output-device-attributes")] updateOutputDeviceAttributes = 0x49,
    }

    /// <summary>
    /// The type Description names the attribute these quality values belong to. Codes 3 to 5 leave
    /// 0 undefined, so default(PrintQuality) is not draft.
    /// </summary>
    [Description("print-quality")]
    public enum PrintQuality : uint
    {
        [Description("draft")] draft = 0x03,
        [Description("normal")] normal = 0x04,
        [Description("high")] high = 0x05,
    }

    public enum ResolutionUnits : uint
    {
        /// <summary>
        /// These are the units byte stored inside an IPP resolution value (Valtag.resolution). For
        /// example, a resolution of 600 by 600 in dpi carries unit 3.
        /// </summary>
        [Description("dpi")] dpi = 0x3,
        [Description("dpcm")] dpcm = 0x4,
    }

    public enum PrinterStateReason : uint
    {
        /// <summary>
        /// Members run without gaps from 0 to 0x21, so none is also the default value of a
        /// PrinterStateReason field. A printer reports these reasons as keyword text, so only the
        /// Description, not the number, matches what arrives on the wire.
        /// </summary>
        [Description("none")] none = 0x00,
        [Description("other")] other = 0x01,
        [Description("media-needed")] mediaNeeded = 0x02,
        [Description("media-jam")] mediaJam = 0x03,
        [Description("moving-to-paused")] movingToPaused = 0x04,
        [Description("paused")] paused = 0x05,
        [Description("shutdown")] shutdown = 0x06,
        [Description("connecting-to-device")] connectingToDevice = 0x07,
        [Description("timed-out")] timedOut = 0x08,
        [Description("stopping")] stopping = 0x09,
        [Description("stopped-partly")] stoppedPartly = 0x0a,
        [Description("toner-low")] tonerLow = 0x0b,
        [Description("toner-empty")] tonerEmpty = 0x0c,
        [Description("spool-area-full")] spoolAreaFull = 0x0d,
        [Description("cover-open")] coverOpen = 0x0e,
        [Description("interlock-open")] interlockOpen = 0x0f,
        [Description("door-open")] doorOpen = 0x10,
        [Description("input-tray-missing")] inputTrayMissing = 0x11,
        [Description("media-low")] mediaLow = 0x12,
        [Description("media-empty")] mediaEmpty = 0x13,
        [Description("output-tray-missing")] outputTrayMissing = 0x14,
        [Description("output-area-almost-full")] outputAreaAlmostFull = 0x15,
        [Description("output-area-full")] outputAreaFull = 0x16,
        [Description("marker-supply-low")] markerSupplyLow = 0x17,
        [Description("marker-supply-empty")] markerSupplyEmpty = 0x18,
        [Description("marker-waste-almost-full")] markerWasteAlmostFull = 0x19,
        [Description("marker-waste-full")] markerWasteFull = 0x1a,
        [Description("fuser-over-temp")] fuserOverTemp = 0x1b,
        [Description("fuser-under-temp")] fuserUnderTemp = 0x1c,
        [Description("opc-near-eol")] opcNearEol = 0x1d,
        [Description("opc-life-over")] opcLifeOver = 0x1e,
        [Description("developer-low")] developerLow = 0x1f,
        [Description("developer-empty")] developerEmpty = 0x20,
        [Description("interpreter-resource-unavailable")] interpreterResourceUnavailable = 0x21,
    }


    // An IPP standard
    public enum Status : uint
    {
        /// <summary>
        /// The high byte gives the status class: 0x00 for success, 0x04 for client errors and 0x05
        /// for server errors. For example, 0x040a shifted right by 8 is 0x04, which marks a client
        /// error. default(Status) is successfulOK, so a status that was never set reads as success.
        /// All codes fit in 16 bits despite the uint base type.
        /// </summary>
        [Description("successful-ok")] successfulOK = 0x0000,    //  successful-ok
        [Description("successful-ok-ignored-or-substituted-attributes")] succesfulOKIgnoredAttributes = 0x0001,    //  successful-ok-ignored-or-substituted-attributes
        [Description("successful-ok-conflicting-attributes")] succesfulOKConflictingAttributes = 0x0002,    //  successful-ok-conflicting-attributes
        [Description("client-error-bad-request")] clientErrorBadRequest = 0x0400,    //  client-error-bad-request
        [Description("client-error-forbidden")] clientErrorForbidden = 0x0401,    //  client-error-forbidden
        [Description("client-error-not-authenticated")] clientErrorNotAuthenticated = 0x0402,    //  client-error-not-authenticated
        [Description("client-error-not-authorized")] clientErrorNotAuthorized = 0x0403,    //  client-error-not-authorized
        [Description("client-error-not-possible")] clientErrorNotPossible = 0x0404,    //  client-error-not-possible
        [Description("client-error-timeout")] clientErrorTimeout = 0x0405,    //  client-error-timeout
        [Description("client-error-not-found")] clientErrorNotFound = 0x0406,    //  client-error-not-found
        [Description("client-error-gone")] clientErrorGone = 0x0407,    //  client-error-gone
        [Description("client-error-request-entity-too-large")] clientErrorRequestEntityTooLarge = 0x0408,    //  client-error-request-entity-too-large
        [Description("client-error-request-value-too-long")] clientErrorRequestValueTooLong = 0x0409,    //  client-error-request-value-too-long
        [Description("client-error-document-format-not-supported")] clientErrorDocumentFormatNotSupported = 0x040a,    //  client-error-document-format-not-supported
        [Description("client-error-attributes-or-values-not-supported")] clientErrorAttributesOrValuesNotSupported = 0x040b,    //  client-error-attributes-or-values-not-supported
        /// <summary>
        /// The codes from 0x040c to 0x0412 are not listed, so an unlisted status can still arrive
        /// and must be handled as an undefined enum value.
        /// </summary>
        [Description("client-error-attributes-not-settable")] clientErrorAttributesNotSettable = 0x0413,    //  client-error-attributes-not-settable
        /// <summary>
        /// Server error codes run without gaps from 0x0500 to 0x0509, so a value above 0x0509 in
        /// this class is undefined.
        /// </summary>
        [Description("server-error-internal-error")] serverErrorInternalError = 0x0500,    //  server-error-internal-error
        [Description("server-error-operation-not-supported")] serverErrorOperationNotSupported = 0x0501,    //  server-error-operation-not-supported
        [Description("server-error-service-unavailable")] serverErrorServiceUnavailable = 0x0502,    //  server-error-service-unavailable
        [Description("server-error-version-not-supported")] serverErrorVersionNotSupported = 0x0503,    //  server-error-version-not-supported
        [Description("server-error-device-error")] serverErrorDeviceError = 0x0504,    //  server-error-device-error
        [Description("server-error-temporary-error")] serverErrorTemporaryError = 0x0505,    //  server-error-temporary-error
        [Description("server-error-not-accepting-jobs")] serverErrorNotAcceptingJobs = 0x0506,    //  server-error-not-accepting-jobs
        [Description("server-error-busy")] serverErrorBusy = 0x0507,    //  server-error-busy
        [Description("server-error-job-canceled")] serverErrorJobCanceled = 0x0508,    //  server-error-job-canceled
        [Description("server-error-multiple-document-jobs-not-supported")] serverErrorMultipleDocumentJobsNotSupported = 0x0509,    //  server-error-multiple-document-jobs-not-supported
    }

    /// <summary>
    /// The type Description names the attribute these values belong to. Members cover codes 3 to 7,
    /// so 0 and anything above 7 are undefined when cast from a received integer.
    /// </summary>
    [Description("orientations")]
    public enum Orientations : uint
    {
        [Description("portrait")] portrait = 0x3,
        [Description("landscape")] landscape = 0x4,
        [Description("reverse-landscape")] reverseLandscape = 0x5,
        [Description("reverse-portrait")] reversePortrait = 0x6,
        /// <summary>
        /// none carries code 7 and is a listed value, which sets it apart from an unset field; that
        /// field's default 0 is undefined.
        /// </summary>
        [Description("none")] none = 0x7,
    }

    /// <summary>
    /// With no explicit values, members take 0, 1 and 2 in declaration order. Inserting or
    /// reordering members renumbers them and changes any stored or compared number.
    /// </summary>
    public enum PrintCondition : int  // Values of the ALERT printer state
    {
        ConnectionFailure,
        InvalidJob,
        PrinterBusy
    }
    #endregion




    // Printing System Keywords http://msdn.microsoft.com/en-us/library/ee229111.aspx
    // Central identification of various constants, mainly belonging to IPP.
    public static class Psk
    {
        // Namespace of keywords used in ppd entries.  Do not confuse with any xml namespace.  Instead it is the base of keys in a ppd entry.
        public const string Ns = "http://schemas.microsoft.com/windows/2003/08/printing/printschemakeywords";
        /// <summary>
        /// Each blank-line group starts with a feature keyword followed by its option keywords. For
        /// example, JobDuplexAllDocumentsContiguously comes first, then OneSided, TwoSidedLongEdge
        /// and TwoSidedShortEdge. Each string equals its constant's name. Because these are const,
        /// their values are copied into calling assemblies at build time, so callers must be
        /// rebuilt when a value changes.
        /// </summary>
        public const string JobDuplexAllDocumentsContiguously = "JobDuplexAllDocumentsContiguously";
        public const string OneSided = "OneSided";
        public const string TwoSidedLongEdge = "TwoSidedLongEdge";
        public const string TwoSidedShortEdge = "TwoSidedShortEdge";

        /// <summary>
        /// The collation feature keyword is followed by its two options, Collated and Uncollated.
        /// </summary>
        public const string DocumentCollate = "DocumentCollate";
        public const string Collated = "Collated";
        public const string Uncollated = "Uncollated";

        public const string JobPageOrder = "JobPageOrder";
        public const string Standard = "Standard";
        public const string Reverse = "Reverse";

        /// <summary>
        /// JobCopiesAllDocuments stands alone, with no option keywords listed after it.
        /// </summary>
        public const string JobCopiesAllDocuments = "JobCopiesAllDocuments";
    }

    /// <summary>
    /// Codes are the one-byte IPP value tags that come before each attribute value. Out-of-band
    /// tags fall in 0x10 to 0x1F, integer-like types in 0x20 to 0x2F, octet-string types in 0x30 to
    /// 0x3F and character-string types in 0x40 to 0x4F. default(Valtag) is 0, which is undefined.
    /// </summary>
    public enum Valtag : uint
    {
        [Description("unsupported")] unsupported = 0x10,
        /// <summary>
        /// The leading underscore is needed because default and enum are C# keywords; the
        /// Description still carries the plain keyword.
        /// </summary>
        [Description("default")] _default = 0x11,
        [Description("unknown")] unknown = 0x12,
        [Description("no-value")] noValue = 0x13,
        [Description("not-settable")] notSettable = 0x15,
        [Description("integer")] integer = 0x21,
        [Description("boolean")] boolean = 0x22,
        [Description("enum")] _enum = 0x23,
        [Description("octet-string")] octetString = 0x30,
        [Description("date-time")] dateTime = 0x31,
        /// <summary>
        /// The resolution tag marks a value that holds two 32-bit integers followed by the units
        /// byte matching ResolutionUnits.
        /// </summary>
        [Description("resolution")] resolution = 0x32,
        [Description("range-of-integer")] rangeOfInteger = 0x33,
        /// <summary>
        /// begCollection opens a collection value. Its members follow as memberAttrName entries,
        /// each followed by its value, until endCollection closes it. Collections can nest, so a
        /// parser must match each begin with its end.
        /// </summary>
        [Description("begin-collection")] begCollection = 0x34,
        [Description("text-with-language")] textWithLanguage = 0x35,
        [Description("name-with-language")] nameWithLanguage = 0x36,
        [Description("end-collection")] endCollection = 0x37,
        [Description("text-without-language")] textWithoutLanguage = 0x41,
        [Description("name-without-language")] nameWithoutLanguage = 0x42,
        [Description("keyword")] keyword = 0x44,
        [Description("uri")] uri = 0x45,
        [Description("uri-scheme")] uriScheme = 0x46,
        [Description("charset")] charset = 0x47,
        [Description("natural-language")] naturalLanguage = 0x48,
        [Description("mime-media-type")] mimeMediaType = 0x49,
        /// <summary>
        /// memberAttrName is the highest tag defined here, so any tag above 0x4A read from data is
        /// an undefined Valtag value.
        /// </summary>
        [Description("member-attr-name")] memberAttrName = 0x4A,
    }


    /// <summary>
    /// Members take implicit values 0 to 2 in declaration order, so reordering them renumbers every
    /// member.
    /// </summary>
    public enum PrinterTimers : int
    {

        /// <summary>
        /// These Description texts are readable labels for display rather than protocol keywords.
        /// </summary>
        [Description("Printer page rendering complete")] pageComplete,
        [Description("Data transfer complete")] transfer,
        [Description("Print job complete")] jobComplete,
    }

    // This is for local timing - not related to IPP.
    public enum Timers : int
    {
        /// <summary>
        /// Implicit values run from 0 to 5 in declaration order, with total last and largest.
        /// Adding a member after total breaks that ordering, and inserting one earlier renumbers
        /// the members after it.
        /// </summary>
        [Description("App spool time")] appSpool,
        [Description("PSA spool time")] spool,
        [Description("Time to send to printer")] transfer,
        [Description("Time to complete print job")] jobComplete,
        [Description("Rendering time")] render,
        [Description("Total time")] total,
    };
}
