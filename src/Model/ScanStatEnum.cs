namespace NOTE_MAIN.Model
{
    /// <summary>
    /// 扫描仪扫描状态
    /// </summary>
    public enum ScanStatEnum
    {
        /// <summary>
        /// 扫描仪正在初始化
        /// </summary>
        INITTINGDSM,

        /// <summary>
        /// 扫描仪初始化成功
        /// </summary>
        DSMINITED = 1,

        /// <summary>
        /// 扫描仪源正在初始化
        /// </summary>
        INITTINGDS = 2,

        /// <summary>
        /// 扫描仪准备扫描
        /// </summary>
        READY = 3,

        /// <summary>
        /// 扫描仪扫描中
        /// </summary>
        SCANNING = 4,

        /// <summary>
        /// 扫描仪上传中
        /// </summary>
        UPLOADDING = 5,

        /// <summary>
        /// 扫描仪成功
        /// </summary>
        SUCCESS = 6,

        /// <summary>
        /// 扫描仪失败
        /// </summary>
        FAIL = 7
    }
}
