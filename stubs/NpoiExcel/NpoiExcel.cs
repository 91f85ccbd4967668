// Stand-in for the missing Excel plug-in that PlugInLoader.LoadNpoiExcel loads by file name from the
// program folder: reads .xls and .xlsx sheets into tables through the NuGet package NPOI.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;
using VelveTo.DataSource;

namespace VelveTo.NPOI
{
    public class NpoiExcel : INpoiExcel
    {
        private IWorkbook workbook;

        public List<string> Sheets { get; set; } = new List<string>();

        public string FileName { get; set; }

        public int SelectedSheetIndex { get; set; }

        /// <summary>
        /// True: the first row names the columns; false: it is data, and the columns are Column0, Column1...
        /// </summary>
        public bool IsFirstRowIsColumn { get; set; }

        /// <summary>
        /// True: FileName is taken as it is; false: a relative name is taken from the program folder.
        /// </summary>
        public bool AbsolutePath { get; set; }

        public DataTable SheetData => GetSheetData(SelectedSheetIndex);

        public void InitExcel(string FileName)
        {
            this.FileName = FileName;
            string path = AbsolutePath ? FileName : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                workbook = WorkbookFactory.Create(stream);
            }

            Sheets = new List<string>();
            for (int i = 0; i < workbook.NumberOfSheets; i++)
            {
                Sheets.Add(workbook.GetSheetName(i));
            }
        }

        public DataTable GetSheetData(string SheetName)
        {
            SelectedSheetIndex = workbook.GetSheetIndex(SheetName);
            return GetSheetData(SelectedSheetIndex);
        }

        /// <summary>
        /// Cells come as the text that Excel shows, formulas evaluated; missing rows are skipped.
        /// </summary>
        public DataTable GetSheetData(int SheetIndex)
        {
            ISheet sheet = workbook.GetSheetAt(SheetIndex);
            DataFormatter formatter = new DataFormatter();
            IFormulaEvaluator evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();
            DataTable dt = new DataTable(sheet.SheetName);
            int width = 0;
            for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
            {
                width = Math.Max(width, sheet.GetRow(r)?.LastCellNum ?? 0);
            }

            int first = sheet.FirstRowNum;
            IRow header = IsFirstRowIsColumn ? sheet.GetRow(first) : null;
            for (int c = 0; c < width; c++)
            {
                string name = header == null ? null : formatter.FormatCellValue(header.GetCell(c), evaluator);
                dt.Columns.Add(string.IsNullOrEmpty(name) || dt.Columns.Contains(name) ? "Column" + c : name);
            }

            for (int r = IsFirstRowIsColumn ? first + 1 : first; r <= sheet.LastRowNum; r++)
            {
                IRow row = sheet.GetRow(r);
                if (row == null)
                {
                    continue;
                }

                DataRow dr = dt.NewRow();
                for (int c = 0; c < width; c++)
                {
                    dr[c] = formatter.FormatCellValue(row.GetCell(c), evaluator);
                }

                dt.Rows.Add(dr);
            }

            return dt;
        }
    }
}
