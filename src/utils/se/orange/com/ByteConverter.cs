namespace utils.se.orange.com
{
    public static class ByteConverter
    {
        /// <summary>
        /// Reverses the array in place, turning little-endian bytes into network order, and
        /// returns the same array.
        /// </summary>
        public static byte[] ReverseBytes(byte[] bytes)
        {
            System.Array.Reverse(bytes);
            return bytes;
        }
    }
}
