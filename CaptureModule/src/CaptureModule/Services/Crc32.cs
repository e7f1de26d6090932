namespace CaptureModule.Services
{
    /// <summary>
    /// Generate a CRC-32 (cyclic redundancy check statistic)
    /// </summary>
    public class Crc32
    {
        /// <summary>
        /// All 32 bits set.
        /// </summary>
        private const uint AllOnes = 0xffffffff;
        /// <summary>
        /// Static, so every Crc32 instance shares this one table; readonly means only a static
        /// initializer can assign it.
        /// </summary>
        private static readonly uint[] table;
    }
}
