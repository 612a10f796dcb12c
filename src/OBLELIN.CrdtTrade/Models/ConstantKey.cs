/*
 * Groups related single-character codes into static classes: contract type, cash group status,
 * cash group type and contract source. Every value is a char, so a comparison must use char
 * values: TCompactType.Stock is '1', not the integer 1.
 */
namespace OBLELIN.CrdtTrade.Models
{
    /// <summary>
    /// 合同类型
    /// </summary>
    public static class TCompactType
    {
        public static char Fund = '0';

        public static char Stock = '1';

        public static char other = '2';
    }
    /// <summary>
    /// 现金组状态
    /// </summary>
    public static class TCashgroupProp
    {
        public static char Normal = '1';

        public static char Speical = '2';
    }
    /// <summary>
    /// 现金组类型
    /// </summary>
    public static class TCashgroupType
    {
        public static char Business = '0';

        public static char Interest = '1';
    }




    public static class TCompactSource
    {
        public static char Normal = '0';

        public static char Speical = '1';
    }
}
