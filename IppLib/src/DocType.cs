using System.ComponentModel;

namespace IppLib
{
    /// <summary>
    /// Document types (mime types) supported.
    /// </summary>
    [Description("doc-type")]
    public enum DocType : uint
    {
        /// <summary>
        /// Used for rendering to an image, this constant represents a PWG raster image format.
        /// </summary>
        [Description("image/pwg-raster")]
        pwgRaster,

        /// <summary>
        /// Portable Data Format.
        /// </summary>
        [Description("application/pdf")]
        pdf,

        /// <summary>
        /// Printer Command Language (alt. PCLm).
        /// </summary>
        [Description("application/PCLm")]
        pclm,

        /// <summary>
        /// MS XML Paper Specification.
        /// </summary>
        [Description("application/vnd.ms-xpsdocument")]
        xps,

        /// <summary>
        /// Open xml Paper Specification.
        /// </summary>
        [Description("application/oxps")]
        oxps,
    }
}
