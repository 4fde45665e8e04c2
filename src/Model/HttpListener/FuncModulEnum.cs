namespace NOTE_MAIN.Model.HttpListener
{
    /// <summary>
    /// 扫描仪功能模块枚举
    /// </summary>
    public enum FuncModulEnum
    {
        /// <summary>
        /// 开始扫描
        /// </summary>
        Start = 0,

        /// <summary>
        /// 停止扫描
        /// </summary>
        Stop = 1,

        /// <summary>
        /// 查询状态及扫描结果
        /// </summary>
        Query = 2
    }
}
