using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;

namespace VelveTo.DataSource
{
    /// <summary>
    /// DataSource 界面
    /// </summary>
    public interface IELabelDataSource
    {
        /// <summary>
        /// 傳回 DataSource Provider 自己的名稱, 不得有 重覆  名稱
        /// </summary>
        string Name { get; }

        /// <summary>
        /// DataSource 的欄位資料,  Excel, XMLExcel, Text File, Access 會依段位直接取得. 
        /// 其他 7  種, 使用者必須要自行輸入欄位資料, 若不想輸入, 可於 GetDataSource 內同步寫入. 
        /// 但 OleDB 等等會重新查詢資料. 如果沒有輸入欄位資料, 則會取得「所有」欄位的資料.
        /// TextBox Columns property type = System.String, 必須自己處理轉換問題
        /// Ex: string[] cs = this.textBoxEx2.Columns.Split(new char[1] {','});
        /// </summary>
        List<string> Columns { get; set; }

        /// <summary>
        /// 傳回使用者想要的 object 類別, 所有的資料 DataSource 應該都可以自行取得解決. 
        /// 如果取得的資料型別較難使用, 或不能共用, 或使用者自置資料源, 則可使用此方法.
        /// </summary>
        /// <returns></returns>
        object GetDataSource();
    }
}
