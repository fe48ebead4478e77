/*
 * Maps finishing option names to uint codes. Each member carries a Description attribute with its
 * hyphenated text, and the enum itself carries the text finishings. Every value is written out, so
 * the order of the members never sets a number, and the numbered groups below leave gaps between
 * them.
 */
using System.ComponentModel;

namespace IppLib
{
    /// <summary>
    /// Finishing options supported.
    /// </summary>
    [Description("finishings")]
    public enum Finishings : uint
    {
        /// <summary>
        /// Codes start at 3, so 0, the default of any Finishings field, matches no member, and none
        /// is 3 rather than 0.
        /// </summary>
        [Description("none")]
        none = 3,
        [Description("staple")]
        staple = 4,
        [Description("punch")]
        punch = 5,
        [Description("cover")]
        cover = 6,
        [Description("bind")]
        bind = 7,
        [Description("saddle-stitch")]
        saddleStitch = 8,
        [Description("edge-stitch")]
        edgeStitch = 9,
        [Description("fold")]
        fold = 10,
        [Description("trim")]
        trim = 11,
        [Description("bale")]
        bale = 12,
        [Description("booklet-maker")]
        bookletMaker = 13,
        [Description("jog-offset")]
        jogOffset = 14,
        [Description("coat")]
        coat = 15,
        [Description("laminate")]
        laminate = 16,
        /// <summary>
        /// Codes 17 through 19 have no member; casting one of them gives an unnamed value for which
        /// Enum.IsDefined returns false.
        /// </summary>
        [Description("staple-top-left")]
        stapleTopLeft = 20,
        [Description("staple-bottom-left")]
        stapleBottomLeft = 21,
        [Description("staple-top-right")]
        stapleTopRight = 22,
        [Description("staple-bottom-right")]
        stapleBottomRight = 23,
        [Description("edge-stitch-left")]
        edgeStitchLeft = 24,
        [Description("edge-stitch-top")]
        edgeStitchTop = 25,
        [Description("edge-stitch-right")]
        edgeStitchRight = 26,
        [Description("edge-stitch-bottom")]
        edgeStitchBottom = 27,
        /// <summary>
        /// Dual and triple staple variants take 28 through 35, four per kind, in the side order
        /// left, top, right, bottom.
        /// </summary>
        [Description("staple-dual-left")]
        stapleDualLeft = 28,
        [Description("staple-dual-top")]
        stapleDualTop = 29,
        [Description("staple-dual-right")]
        stapleDualRight = 30,
        [Description("staple-dual-bottom")]
        stapleDualBottom = 31,
        [Description("staple-triple-left")]
        stapleTripleLeft = 32,
        [Description("staple-triple-top")]
        stapleTripleTop = 33,
        [Description("staple-triple-right")]
        stapleTripleRight = 34,
        [Description("staple-triple-bottom")]
        stapleTripleBottom = 35,
        /// <summary>
        /// Bind codes jump from 35 to 50, leaving 36 through 49 unnamed.
        /// </summary>
        [Description("bind-left")]
        bindLeft = 50,
        [Description("bind-top")]
        bindTop = 51,
        [Description("bind-right")]
        bindRight = 52,
        [Description("bind-bottom")]
        bindBottom = 53,
        /// <summary>
        /// Trim codes run from 60 to 63, and 54 through 59 are unassigned.
        /// </summary>
        [Description("trim-after-pages")]
        trimAfterPages = 60,
        [Description("trim-after-documents")]
        trimAfterDocuments = 61,
        [Description("trim-after-copies")]
        trimAfterCopies = 62,
        [Description("trim-after-job")]
        trimAfterJob = 63,
        /// <summary>
        /// Punch codes fill 70 to 89 without gaps: first the four corners, then the dual, triple,
        /// quad and multiple variants, each listed left, top, right, bottom.
        /// </summary>
        [Description("punch-top-left")]
        punchTopLeft = 70,
        [Description("punch-bottom-left")]
        punchBottomLeft = 71,
        [Description("punch-top-right")]
        punchTopRight = 72,
        [Description("punch-bottom-right")]
        punchBottomRight = 73,
        [Description("punch-dual-left")]
        punchDualLeft = 74,
        [Description("punch-dual-top")]
        punchDualTop = 75,
        [Description("punch-dual-right")]
        punchDualRight = 76,
        [Description("punch-dual-bottom")]
        punchDualBottom = 77,
        [Description("punch-triple-left")]
        punchTripleLeft = 78,
        [Description("punch-triple-top")]
        punchTripleTop = 79,
        [Description("punch-triple-right")]
        punchTripleRight = 80,
        [Description("punch-triple-bottom")]
        punchTripleBottom = 81,
        [Description("punch-quad-left")]
        punchQuadLeft = 82,
        [Description("punch-quad-top")]
        punchQuadTop = 83,
        [Description("punch-quad-right")]
        punchQuadRight = 84,
        [Description("punch-quad-bottom")]
        punchQuadBottom = 85,
        [Description("punch-multiple-left")]
        punchMultipleLeft = 86,
        [Description("punch-multiple-top")]
        punchMultipleTop = 87,
        [Description("punch-multiple-right")]
        punchMultipleRight = 88,
        [Description("punch-multiple-bottom")]
        punchMultipleBottom = 89,
        /// <summary>
        /// Fold variants run from 90 to 101, the highest code here. A new member needs an unused
        /// number, since C# accepts two names sharing one value without error.
        /// </summary>
        [Description("fold-accordian")]
        foldAccordian = 90,
        [Description("fold-double-gate")]
        foldDoubleGate = 91,
        [Description("fold-gate")]
        foldGate = 92,
        [Description("fold-half")]
        foldHalf = 93,
        [Description("fold-half-z")]
        foldHalfZ = 94,
        [Description("fold-left-gate")]
        foldLeftGate = 95,
        [Description("fold-letter")]
        foldLetter = 96,
        [Description("fold-parallel")]
        foldParallel = 97,
        [Description("fold-poster")]
        foldPoster = 98,
        [Description("fold-right-gate")]
        foldRightGate = 99,
        [Description("fold-z")]
        foldZ = 100,
        [Description("fold-engineering-z")]
        foldEngineeringZ = 101,
    }
}
