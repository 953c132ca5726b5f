namespace CompressDataSet.Common
{
    /// <summary>
    /// Enumeration representing the compression levels recognized by the Compress method of
    /// the CompressDataSet class.
    /// </summary>
    public enum CompressionLevel
    {
        /// <summary>
        /// Represents the highest compression.
        /// </summary>
        BestCompression = 0,
        /// <summary>
        /// Represents the default compression.
        /// </summary>
        DefaultCompression = 1,
        /// <summary>
        /// Represents the least compression (how long does it take to compress?).
        /// </summary>
        BestSpeed = 2,
        /// <summary>
        /// Represents no compression.
        /// </summary>
        NoCompression = 3,
    }
}
