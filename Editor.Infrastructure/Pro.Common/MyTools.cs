using System.IO;
using System.Text;
using System.Threading;

namespace Pro.Common
{
    public class MyTools
    {
        /// <summary>
        /// The file's encoding from its byte order mark; without one, UTF-8 when all its bytes are
        /// valid UTF-8, else GBK, the Encoding.Default of the Chinese Windows the files are written on.
        /// </summary>
        public static Encoding GetFileType(string aPath)
        {
            byte[] tBytes = File.ReadAllBytes(aPath);
            if (tBytes.Length >= 3 && tBytes[0] == 0xEF && tBytes[1] == 0xBB && tBytes[2] == 0xBF) { return Encoding.UTF8; }
            if (tBytes.Length >= 2 && tBytes[0] == 0xFF && tBytes[1] == 0xFE) { return Encoding.Unicode; }
            if (tBytes.Length >= 2 && tBytes[0] == 0xFE && tBytes[1] == 0xFF) { return Encoding.BigEndianUnicode; }
            try
            {
                new UTF8Encoding(false, true).GetString(tBytes);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
                return Encoding.GetEncoding("GBK");
            }
        }

        public static void CountIncrement(ref int aCount)
        {
            Interlocked.Increment(ref aCount);
        }
    }
}
