/*
 * Keeps scanned images in a folder tree under the program directory, keyed by status, day and
 * batch number, and uploads one file at a time as a multipart form. A file starts in its batch's
 * Process folder, and Upload moves it to the Success or Fail folder of the same day and batch,
 * depending on the JSON reply. GetBatchNo lists the batches of one day and status.
 */
using NOTE_MAIN.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace NOTE_MAIN.Utils
{
    public static class UploadHelper
    {
        /// <summary>
        /// This is a relative name; GetDayDir joins it under the program's base directory.
        /// </summary>
        static string imageDir = "Images";

        /// <summary>
        /// 批次文件夹：Images\状态\yyyy\MM\dd\批次号
        /// </summary>
        public static string GetBatchDir(DateTime date, UploadStatEnum uploadStat, string batchNo)
        {
            string batchDir = Path.Combine(GetDayDir(date, uploadStat), batchNo);
            // Creates the folder if it is missing, so callers can write or move into it directly.
            // It does nothing if the folder already exists.
            Directory.CreateDirectory(batchDir);
            return batchDir;
        }

        /// <summary>
        /// 上传一张图片，成功移入批次的成功文件夹，否则移入失败文件夹
        /// </summary>
        public static bool Upload(string filePath, DateTime date, string batchNo, string keyPrefix, string token, string uploadUrl)
        {
            string fileName = Path.GetFileName(filePath);
            // For example, prefix k/ and file B_001.jpg give the key k/B_001.jpg.
            string key = keyPrefix + fileName;
            string response;
            using (var fileStream = File.OpenRead(filePath))
            {
                var formItems = new List<FormItem>
                {
                    new FormItem { Key = "token", Value = token },
                    new FormItem { Key = "key", Value = key },
                    new FormItem { Key = "file", FileName = fileName, FileContent = fileStream }
                };
                response = NetHelper.PostForm(uploadUrl, formItems);
            }

            UploadResult result = null;
            try
            {
                // A reply that is empty, not JSON, or lacks a true ok counts as a failure. Parse
                // errors are swallowed so the file is still moved.
                result = JsonConvert.DeserializeObject<UploadResult>(response);
            }
            catch (Exception)
            {
            }
            bool success = result != null && result.ok;

            string target = Path.Combine(GetBatchDir(date, success ? UploadStatEnum.Success : UploadStatEnum.Fail, batchNo), fileName);
            // The target is deleted first because File.Move fails when the target exists, which
            // would happen if the same name was moved there before. Deleting a missing file does
            // nothing.
            File.Delete(target);
            File.Move(filePath, target);

            LogHelper.WriteLogs(LogTypeEnum.INFO, string.Format("上传文件：{0}，{1}：{2}", key, success ? "成功" : "失败", response));
            return success;
        }

        /// <summary>
        /// 某天某状态的批次号及其文件夹，没有时为空
        /// </summary>
        public static Dictionary<string, string> GetBatchNo(DateTime date, UploadStatEnum uploadStat)
        {
            var batchNoDic = new Dictionary<string, string>();
            string dayDir = GetDayDir(date, uploadStat);
            if (!Directory.Exists(dayDir))
            {
                return batchNoDic;
            }
            foreach (var batchDir in Directory.GetDirectories(dayDir))
            {
                // Keys are folder names, which are the batch numbers. Names within one folder are
                // distinct, so Add does not collide.
                batchNoDic.Add(Path.GetFileName(batchDir), batchDir);
            }
            return batchNoDic;
        }

        private static string GetDayDir(DateTime date, UploadStatEnum uploadStat)
        {
            // The enum member's name is used as a folder, so renaming a UploadStatEnum member
            // changes where its files are looked for.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, imageDir, uploadStat.ToString(), date.ToString("yyyy"), date.ToString("MM"), date.ToString("dd"));
        }
    }
}
