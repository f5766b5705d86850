/*
 * Reads a batch import file line by line into a caller's StringBuilder, reporting progress and
 * honouring cancellation through a TaskCommand. Import first calls Check, which validates the file
 * and stores its detected encoding; the total count and the line reading both use that encoding.
 * Failures come back as an ImportResult with Result false and a message.
 */
using ServiceHost;
using Pro.Common;
using System;
using System.IO;
using System.Text;
using Editor.Domain.Common.Import;

namespace Editor.BLL.ImportExport.Batch
{
    public class BatchImportHelper
    {
        /// <summary>
        /// This starts as the system default and is replaced only when Check succeeds.
        /// </summary>
        Encoding fileEncoding = Encoding.Default;

        public ImportResult Import(TaskCommand aComm, string aPath, ref StringBuilder aSB) 
        {
            ImportResult imRes = new ImportResult();

            int maxCnt = 1;
            int readCount = 0;
            try
            {
                string checkMessage = Check(aPath);
                if (!string.IsNullOrEmpty(checkMessage))
                {
                    imRes.Result = false;
                    imRes.Message = checkMessage;
                    return imRes;
                }

                if (aComm.IsCancel)
                {
                    imRes.Result = false;
                    imRes.Message = "读取文件已被手动中断.";
                    return imRes;
                }
             
                // This total feeds progress reports. For example, with a total of 10 and 10 lines
                // read, the reports run (1,10), (2,10) … (10,10).
                maxCnt = FileHelper.GetMaxCount(aPath, fileEncoding);
                foreach (var item in File.ReadLines(aPath, fileEncoding))
                {
                    if (aComm.IsCancel)
                    {
                        imRes.Result = false;
                        imRes.Message = "读取文件已被手动中断.";
                        return imRes;
                    }
                    // Lines are appended to whatever aSB already holds. They stay there even when
                    // a later cancel or exception returns a failed result.
                    aSB.AppendLine(item);
                    MyTools.CountIncrement(ref readCount);
                    aComm.ReportValue(readCount, maxCnt, null);
                }
                if (aComm.IsCancel)
                {
                    imRes.Result = false;
                    imRes.Message = "读取文件已被手动中断.";
                    return imRes;
                }
                imRes.Result = true;
                return imRes;
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().Print.Error("读取导入文件异常：", ex);
                imRes.Result = false;
                imRes.Message = ex.Message;
                return imRes;
            }
        }

        /// <summary>
        /// Returns an empty string when the file is usable and otherwise the reason. On success it
        /// also sets fileEncoding as a side effect.
        /// </summary>
        public  string Check(string aFilePath)
        {
            try
            {
                if (string.IsNullOrEmpty(aFilePath) 
                    || !File.Exists(aFilePath)) 
                {
                    return "文件不存在，或未指定文件路径.";
                }
                try
                {
                    // Opening and at once closing the stream checks that the file can be opened
                    // for reading, for example that it is not locked elsewhere.
                    using (FileStream fs = new FileStream(aFilePath, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (Exception ex)
                {
                    return "读取批量导入文件发生异常，请关闭该文件后再试：" + ex.Message;
                }

                fileEncoding = MyTools.GetFileType(aFilePath);
                return "";
            }
            catch (Exception ex)
            {
                LogManager.GetInstance().Print.Error(ex);
                return ex.Message;
            }
        }
    }
}
