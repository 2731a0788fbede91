namespace HyperServer.Util
{
    public static class StringHelper
    {
        /// <summary>
        /// 转换失败时返回 defaultValue
        /// </summary>
        public static int StringToInt(string s, int defaultValue)
        {
            int value;
            // Null, empty, non-numeric or out-of-range text gives defaultValue. For example, "12"
            // gives 12 and "x" gives defaultValue.
            return int.TryParse(s, out value) ? value : defaultValue;
        }
    }
}
