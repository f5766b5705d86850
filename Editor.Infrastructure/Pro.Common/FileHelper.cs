using System.IO;
using System.Linq;
using System.Text;

namespace Pro.Common
{
    public class FileHelper
    {
        /// <summary>
        /// The number of lines in the file.
        /// </summary>
        public static int GetMaxCount(string aPath, Encoding aEncoding)
        {
            return File.ReadLines(aPath, aEncoding).Count();
        }
    }
}
