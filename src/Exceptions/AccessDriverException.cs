/*
 * Wraps a failure to open an Access database through the driver, keeping the original exception as
 * the inner one.
 */
using System;

namespace MiniReptile.Exceptions
{
    /// <summary>
    /// 无法通过Access数据库驱动打开数据库时抛出，消息会显示给用户
    /// </summary>
    public class AccessDriverException : Exception
    {
        public AccessDriverException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
