/*
 * Tests BatchImportHelper.Import on temp files. It must read a GBK file without a byte order mark
 * and a UTF-8 file with one, and report progress through the TaskCommand. When the file is missing
 * or the command is cancelled, it must return a fixed message and append nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Editor.BLL.ImportExport.Batch;
using Editor.Domain.Common.Import;
using Pro.Common;
using Xunit;

namespace Tests
{
    public class BatchImportHelperTest
    {
        /// <summary>
        /// The text is a tab-separated header line and one data line, and each line ends in \n.
        /// </summary>
        private const string Text = "关键词名称\t出价\n鲜花\t1.5\n";

        private static string WriteFile(byte[] aBytes)
        {
            string tPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllBytes(tPath, aBytes);
            return tPath;
        }

        private static ImportResult Import(TaskCommand aComm, string aPath, StringBuilder aSB)
        {
            // The builder is passed by ref from this parameter, so text appended to it reaches the
            // caller's tSB, but a new builder assigned inside Import would not.
            return new BatchImportHelper().Import(aComm, aPath, ref aSB);
        }

        [Fact]
        public void ImportReadsAGbkFileWithoutBomWithProgress()
        {
            // The GBK encoding is only available after the code-pages provider is registered.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            TaskCommand tComm = new TaskCommand();
            string tProgress = null;
            tComm.ValueReported += (v, m, s) => tProgress = v + "/" + m;
            StringBuilder tSB = new StringBuilder();

            ImportResult tRes = Import(tComm, WriteFile(Encoding.GetEncoding("GBK").GetBytes(Text)), tSB);

            Assert.True(tRes.Result);
            // Line endings are normalized before the comparison, so the check does not depend on
            // the platform's newline.
            Assert.Equal(Text, tSB.ToString().Replace(Environment.NewLine, "\n"));
            // Only the last report is kept, and it must be 2 of 2, matching the two lines.
            Assert.Equal("2/2", tProgress);
        }

        [Fact]
        public void ImportReadsAUtf8FileWithBom()
        {
            StringBuilder tSB = new StringBuilder();

            Assert.True(Import(new TaskCommand(), WriteFile(Encoding.UTF8.GetPreamble().Concat(Encoding.UTF8.GetBytes(Text)).ToArray()), tSB).Result);
            Assert.Equal(Text, tSB.ToString().Replace(Environment.NewLine, "\n"));
        }

        [Fact]
        public void ImportGivesTheMessageForAMissingFileAndForACancel()
        {
            StringBuilder tSB = new StringBuilder();

            ImportResult tMissing = Import(new TaskCommand(), Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"), tSB);
            ImportResult tCancel = Import(new TaskCommand { IsCancel = true }, WriteFile(Encoding.UTF8.GetBytes(Text)), tSB);

            Assert.False(tMissing.Result);
            Assert.Equal("文件不存在，或未指定文件路径.", tMissing.Message);
            Assert.False(tCancel.Result);
            Assert.Equal("读取文件已被手动中断.", tCancel.Message);
            // Both calls shared tSB, so this shows that neither failed import appended any text.
            Assert.Equal("", tSB.ToString());
        }
    }
}
