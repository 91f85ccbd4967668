namespace VelveTo.BarCode
{
    /// <summary>
    /// StartCode and EndCode are settable strings, so a caller can replace an encoder's start and
    /// end characters.
    /// </summary>
    public interface IBarcode
    {
        /// <summary>
        /// 編碼，依 Input 字元編碼成 Barcode 字串
        /// </summary>
        /// <param name="Input">輸入字串</param>
        /// <returns>條碼字串</returns>
        string EncodeBarcode(string Input);

        /// <summary>
        /// Barcode 檢查碼
        /// </summary>
        bool ShowCheckNum { get; set; }

        /// <summary>
        /// Barcode 檢查碼
        /// </summary>
        string CheckNumber { get; set; }

        string StartCode { get; set; }
        string EndCode { get; set; }
    }
}
