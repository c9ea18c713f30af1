/*
 * Describes one column by name, id, Xtype, length, a key flag and a type name. ColumInfo stores
 * these by name.
 */
namespace MakeCodeModel
{
    /// <summary>
    /// 列信息
    /// </summary>
    public class MyColum
    {
        public string Name { get; set; }
        public int ColId { get; set; }
        public int Xtype { get; set; }
        public int Length { get; set; }
        /// <summary>
        /// 是否主键
        /// </summary>
        public bool IsFk { get; set; }
        public string ColumType { get; set; }
    }
}
