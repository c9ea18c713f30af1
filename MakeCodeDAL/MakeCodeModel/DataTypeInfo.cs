/*
 * Pairs a data type's name with its numeric id.
 */
namespace MakeCodeModel
{
    /// <summary>
    /// 数据类型信息
    /// </summary>
    public class DataTypeInfo
    {
        public string Name { get; set; }
        public int TypeId { get; set; }
    }
}
