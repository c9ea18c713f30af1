namespace MakeCodeModel
{
    /// <summary>
    /// 代码类型
    /// </summary>
    public class CodeType
    {
        /// <summary>
        /// Name is required. The other parts start as empty strings, not null, and an empty
        /// Firstnamespace gives a namespace with no prefix.
        /// </summary>
        public CodeType(string name)
        {
            Name = name;
        }

        /// <summary>
        /// 名称（解决方案目录）
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 解决方案名
        /// </summary>
        public string SolutionName { get; set; } = "";
        /// <summary>
        /// 一级命名空间
        /// </summary>
        public string Firstnamespace { get; set; } = "";
        /// <summary>
        /// 二级命名空间
        /// </summary>
        public string Snamespace { get; set; } = "";
        /// <summary>
        /// 类名
        /// </summary>
        public string CalssName { get; set; } = "";
        /// <summary>
        /// 表名
        /// </summary>
        public string TabName { get; set; } = "";
    }
}
