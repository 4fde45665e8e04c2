/*
 * Log levels with explicit values in order of severity, from DEBUG up to ERROR.
 */
namespace NOTE_MAIN.Model
{
    /// <summary>
    /// 日志类型枚举
    /// </summary>
    public enum LogTypeEnum
    {
        DEBUG = 0,
        INFO = 1,
        WARNING = 2,
        ERROR = 3
    }
}
