/*
 * Reads one value from an INI-style file by scanning lines in order and tracking the last section
 * header seen. Section and key match ignoring case.
 */
using System;
using System.IO;

namespace Common
{
    /// <summary>
    /// 配置读取
    /// </summary>
    public static class Setting
    {
        /// <summary>
        /// 读取INI文件中的值，文件、节或键不存在时返回默认值
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <param name="def">默认值</param>
        /// <param name="path">INI文件路径</param>
        /// <returns></returns>
        public static string GetIniValue(string section, string key, string def, string path)
        {
            if (!File.Exists(path))
            {
                return def;
            }
            string currSection = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                // Requiring eq > 0 skips lines with no '=' or an empty key. The value is
                // everything after the first '=', so "a=b=c" yields "b=c".
                int eq = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    currSection = line.Substring(1, line.Length - 2).Trim();
                }
                else if (eq > 0 && currSection.Equals(section, StringComparison.OrdinalIgnoreCase)
                    && line.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    // The first match wins, so a duplicate key later in the same section is
                    // ignored.
                    return line.Substring(eq + 1).Trim();
                }
            }
            return def;
        }
    }
}
