using System;
using System.Collections.Generic;
using System.Data;

namespace VelveTo.DataSource
{
    /// <summary>
    ///  NpoiExcel interface
    /// </summary>
    public interface INpoiExcel
    {
        /// <summary>
        /// 參數：要取得資料之 Excel 檔
        /// </summary>
        /// <param name="FileName">要取得資料之 Excel 檔</param>
        void InitExcel(string FileName);
        /// <summary>
        /// 參數：要取得資料之 Sheet (SheetName)
        /// </summary>
        /// <param name="SheetName">要取得資料之 Sheet (SheetName)</param>
        /// <returns>傳回指定之 Sheet Data</returns>
        DataTable GetSheetData(string SheetName);
        /// <summary>
        /// 參數：要取得資料之 Sheet ( index)
        /// </summary>
        /// <param name="SheetIndex">要取得資料之 Sheet ( index)</param>
        /// <returns>傳回指定的 Sheet Data</returns>
        DataTable GetSheetData(int SheetIndex);

        /// <summary>
        /// 傳回所有的 Sheet 名稱
        /// </summary>
        List<string> Sheets { get; set; }

        /// <summary>
        /// 傳回使用者由 SheetIndex 設定所取得的 Sheet Data
        /// </summary>
        DataTable SheetData { get; }

        /// <summary>
        /// Excel 檔名
        /// </summary>
        string FileName { get; set; }
        /// <summary>
        /// 以 Sheet Index 取得 Sheet Data
        /// </summary>
        int SelectedSheetIndex { get; set; }
        /// <summary>
        /// True:第一列是欄位名稱, False:第一列是資料(無欄位名稱)
        /// </summary>
        bool IsFirstRowIsColumn { get; set; }
        /// <summary>
        /// True:絕對路徑, false:相對路徑
        /// </summary>
        bool AbsolutePath { get; set; }
    }
}
