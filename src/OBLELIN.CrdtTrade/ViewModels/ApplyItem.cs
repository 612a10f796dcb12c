namespace OBLELIN.CrdtTrade.ViewModels
{
    /// <summary>
    /// ItemName stays null and ItemType '\0' until assigned; neither is validated.
    /// </summary>
    public class ApplyItem
    {
        /// <summary>
        /// 名称
        /// </summary>
        public string ItemName { get; set; }
        /// <summary>
        /// 对应类型ItemType
        /// </summary>
        public char ItemType { get; set; }
    }
}
