/*
 * Names job states as uint values 3 through 9, each with a hyphenated Description text; 0 through
 * 2 have no member.
 */
using System.ComponentModel;

namespace IppLib
{
	/// <summary>
	/// Job States
	/// </summary>
	public enum JobState : uint
	{
		[Description("pending")]
		pending = 3,
		[Description("pending-held")]
		pendingHeld = 4,
		[Description("processing")]
		processing = 5,
		[Description("processing-stopped")]
		processingStopped = 6,
		[Description("canceled")]
		canceled = 7,
		[Description("aborted")]
		aborted = 8,
		[Description("completed")]
		completed = 9
	}
}
