using System;

namespace NOTE_MAIN.Model.HttpListener
{
    /// <summary>
    /// Reply to a Query command giving the scanner state and batch counts.
    /// </summary>
    [Serializable]
    public class QueryScannerModel
    {
        /// <summary>
        /// 启动状态
        /// </summary>
        public string workStatus { get; set; }

        /// <summary>
        /// 批次号
        /// </summary>
        public string batchNo { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        public int totalCount { get; set; }

        /// <summary>
        /// 成功数量
        /// </summary>
        public int successCount { get; set; }

        /// <summary>
        /// 失败数量
        /// </summary>
        public int failCount { get; set; }
    }
}
