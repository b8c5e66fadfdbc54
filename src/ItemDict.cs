/*
 * Keeps one static string-to-string map that any code in the process can read or change, with no
 * locking of its own.
 */
using System.Collections.Generic;

namespace BELSAVEX
{
    public static class ItemDict
    {
        /// <summary>
        /// 设置项名称到所选通道
        /// </summary>
        public static Dictionary<string, string> my_dict = new Dictionary<string, string>();
    }
}
