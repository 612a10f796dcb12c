/*
 * Holds the decimal digit counts for balances and prices, starting at 2 and 3. GetConstsSettings
 * overwrites both from ConstsSettings.json in the application base directory.
 */
using System;
using System.IO;
using System.Text.Json;

namespace OBLELIN.Domain.Services
{
    /// <summary>
    /// 常量设置：金额、价格的小数位数，读自插件目录下的 ConstsSettings.json
    /// </summary>
    public static class ConstsSettings
    {
        public static int BalanceDigit = 2;

        public static int PriceDigit = 3;

        public static void GetConstsSettings()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "ConstsSettings.json");
            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
            {
                BalanceDigit = doc.RootElement.GetProperty("BalanceDigit").GetInt32();
                PriceDigit = doc.RootElement.GetProperty("PriceDigit").GetInt32();
            }
        }
    }
}
