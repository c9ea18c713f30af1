/*
 * Plain property bag for one table's catalog entry: its Name, numeric Id, two time values kept as
 * strings, and Xtype.
 */
namespace MakeCodeModel
{
    /// <summary>
    /// 表信息
    /// </summary>
    public class TableInfo
    {
        public string Name { get; set; }
        public long Id { get; set; }
        public string CreateTime { get; set; }
        public string RefDateTime { get; set; }
        public string Xtype { get; set; }
    }
}
