/*
 * Names job state reasons, each with a hyphenated Description text. Unlike the job states, no
 * value is written out: the numbers start at 0 and rise by one in declaration order, so the 32
 * members run from none at 0 to jobPasswordWait at 31.
 */
using System.ComponentModel;

namespace IppLib
{
    /// <summary>
    /// Job State Reasons
    /// </summary>
    public enum JobStateReason : uint
    {
        /// <summary>
        /// none is 0, so a default or uninitialized JobStateReason reads as none.
        /// </summary>
        [Description("none")]
        none,
        [Description("job-incoming")]
        jobIncoming,
        [Description("job-data-insufficient")]
        jobDataInsufficient,
        [Description("document-access-error")]
        documentAccessError,
        [Description("submission-interrupted")]
        submissionInterrupted,
        [Description("job-outgoing")]
        jobOutgoing,
        [Description("job-hold-until-specified")]
        jobHoldUntilSpecified,
        [Description("resources-are-not-ready")]
        resourcesAreNotReady,
        [Description("printer-stopped-partly")]
        printerStoppedPartly,
        [Description("printer-stopped")]
        printerStopped,
        [Description("job-interpreting")]
        jobInterpreting,
        [Description("job-queued")]
        jobQueued,
        [Description("job-transforming")]
        jobTransforming,
        [Description("job-queued-for-marker")]
        jobQueuedForMarker,
        [Description("job-printing")]
        jobPrinting,
        [Description("job-canceled-by-user")]
        jobCanceledByUser,
        [Description("job-canceled-by-operator")]
        jobCanceledByOperator,
        [Description("job-canceled-at-device")]
        jobCanceledAtDevice,
        [Description("aborted-by-system")]
        abortedBySystem,
        [Description("unsupported-compression")]
        unsupportedCompression,
        [Description("compression-error")]
        compressionError,
        [Description("unsupported-document-format")]
        unsupportedDocumentFormat,
        [Description("document-format-error")]
        documentFormatError,
        [Description("processing-to-stop-point")]
        processingToStopPoint,
        /// <summary>
        /// Because the numbers are implicit, inserting a member shifts every later one; for
        /// example, adding one just before serviceOffLine moves it from 24 to 25 and
        /// jobPasswordWait to 32.
        /// </summary>
        [Description("service-off-line")]
        serviceOffLine,
        [Description("job-completed-successfully")]
        jobCompletedSuccessfully,
        [Description("job-completed-with-warnings")]
        jobCompletedWithWarnings,
        [Description("job-completed-with-errors")]
        jobCompletedWithErrors,
        [Description("job-restartable")]
        jobRestartable,
        [Description("queued-in-device")]
        queuedInDevice,
        [Description("job-fetchable")]
        jobFetchable,
        /// <summary>
        /// The trailing comma is legal C# and lets a member be appended without editing this line.
        /// </summary>
        [Description("job-password-wait")]
        jobPasswordWait,
    }
}
