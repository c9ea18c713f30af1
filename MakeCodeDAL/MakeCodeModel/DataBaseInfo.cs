/*
 * Describes one database by name, id, creation time, file and version. The query analyzer uses
 * only Name.
 */
namespace MakeCodeModel
{
    /// <summary>
    /// 数据库信息
    /// </summary>
    public class DataBaseInfo
    {
        public string Name { get; set; }
        public int DbId { get; set; }
        public string CreateTime { get; set; }
        public string FileName { get; set; }
        public string Version { get; set; }
    }
}
