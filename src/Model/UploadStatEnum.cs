namespace NOTE_MAIN.Model
{
    /// <summary>
    /// 图片上传状态
    /// </summary>
    public enum UploadStatEnum
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success = 0,

        /// <summary>
        /// 失败
        /// </summary>
        Fail = 1,

        /// <summary>
        /// 处理中
        /// </summary>
        Process = 2
    }
}
