using System;

namespace pGALS.App.Resource.Enum
{
    /// <summary>
    /// Kinds of file a resource can point to. The explicit values start at 1, so an unset field (0)
    /// matches no member.
    /// </summary>
    public enum ResourceFileType
    {
        /// <summary>
        /// Image file type
        /// </summary>
        Image = 1,
        /// <summary>
        /// pdf file type
        /// </summary>
        Pdf = 2,
        /// <summary>
        /// video file type
        /// </summary>
        Video = 3,
        /// <summary>
        /// URL id type
        /// </summary>
        Url = 4
    }
}
