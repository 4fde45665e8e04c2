namespace NOTE_MAIN.Model.HttpListener
{
    /// <summary>
    /// Start parameters for uploading to an HTTP host with a token sent in a request header.
    /// </summary>
    public class StartScannerElectricModel
    {
        /// <summary>
        /// http header参数
        /// </summary>
        public UploadHeaderModel uploadHeaders { get; set; }

        /// <summary>
        /// 上传HOST
        /// </summary>
        public string uploadHost { get; set; }

        /// <summary>
        /// 上传URL
        /// </summary>
        public string uploadUrl { get; set; }
    }
}
