/*
 * Holds one selectable option's display name and its string value.
 */
namespace OBLELIN.Domain.Models
{
    /// <summary>
    /// 下拉框选项：显示名称与取值
    /// </summary>
    public class NameValue
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
