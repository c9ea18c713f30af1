/*
 * Holds a table's columns keyed by name in a dictionary that cannot be replaced.
 */
using System.Collections.Generic;

namespace MakeCodeModel
{
    /// <summary>
    /// 表的列集合（列名 → 列）
    /// </summary>
    public class ColumInfo
    {
        public Dictionary<string, MyColum> Items { get; } = new Dictionary<string, MyColum>();
    }
}
