/*
 * Reads Excel workbooks through NPOI into ADO.NET tables. A whole stream becomes a DataSet with
 * one or more DataTables per sheet, and each table is filled by one of two ImportDt overloads.
 * Each overload reads a header row, then every later row, cell by cell. Cells are converted by
 * GetCellValue, and a cell inside a merged region takes the value of the region's top-left cell
 * through IsMergedRegion and GetMergedRegionValue. Errors while reading a table, a row or a cell
 * are logged through the shared Log and skipped, so a bad cell leaves that value empty instead of
 * stopping the import.
 */
using log4net;
using NPOI.HSSF.UserModel;
using NPOI.SS.Formula.Eval;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using System;
using System.Data;
using System.IO;
using System.Collections;


namespace DataLink
{
    public class NPOIHelper
    {
        /// <summary>
        /// 获取工作表名称
        /// </summary>
        /// <param name="outputFile"></param>
        /// <returns></returns>
        public static ArrayList GetSheetName(string outputFile)
        {
            // Returns the names in sheet order. On any failure it returns whatever names were
            // collected so far, possibly none.
            ArrayList result = new ArrayList();
            try
            {
                // Closed when the try block is left, whether or not the workbook parses.
                using FileStream fsRead = new FileStream(outputFile, FileMode.Open, FileAccess.Read);
                // HSSFWorkbook reads only the binary .xls format, so an .xlsx file fails here and
                // yields an empty list.
                HSSFWorkbook workbook = new HSSFWorkbook(fsRead);
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    result.Add(workbook.GetSheetName(i));
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at Debug level only, so callers see them only as an empty or
                // short list.
                Log.Debug(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// excel文件导入数据集DataSet
        /// </summary>
        /// <param name="stream">Excel流</param>
        /// <returns></returns>
        public static DataSet ImportExceltoDs(Stream stream)

        {
            try
            {
                DataSet ds = new DataSet();
                IWorkbook workbook;

                // The stream is closed once the workbook is built, so the caller's stream cannot
                // be reused afterwards. The workbook holds its data in memory for the loop below.
                using (stream)

                {
                    // WorkbookFactory picks the .xls or .xlsx reader from the stream's content.
                    workbook = WorkbookFactory.Create(stream);
                }

                //循环每个sheet放入一个datatable中放入dataset中
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    ISheet sheet = workbook.GetSheetAt(i);
                    //如果合并过，分开导入数据
                    if (IsMergedRegion(sheet, 0, 0))
                    {
                        for (int n = 0; n < sheet.NumMergedRegions; n++)
                        {
                            // Tables are named by sheet and region index, e.g. regions 0 and 1 of
                            // sheet "A" give tables "A_0" and "A_1".
                            string tableName = sheet.SheetName + "_" + n.ToString();
                            // Regions split the sheet by columns only; each table still reads
                            // every row from row 2 down to the last row.
                            var dtTable = ImportDt(sheet, 1, true, tableName, sheet.GetMergedRegion(n).FirstColumn, sheet.GetMergedRegion(n).LastColumn);
                            ds.Tables.Add(dtTable);
                        }
                    }
                    else
                    {
                        var dtTable = ImportDt(sheet, 0, true);
                        ds.Tables.Add(dtTable);
                    }
                }
                return ds;
            }
            catch (Exception)
            {
                // Exceptions reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// 根据Excel工作簿导入datatable
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="HeaderRowIndex">工作簿起始行
        /// 0表示Excel的第一行
        /// 标题栏从iheadindex数开始
        /// -1、-无标题从首列开始
        /// </param>
        /// <param name="needHeader"></param>
        /// <returns></returns>
        public static DataTable ImportDt(ISheet sheet, int HeaderRowIndex, bool needHeader)
        {
            // Columns are added without a type, so they are string columns and each cell value is
            // converted to text when stored.
            DataTable dtTable = new DataTable
            {
                TableName = sheet.SheetName
            };
            IRow headerRow;
            int cellCount = 0;

            try
            {
                // Without a header, columns are named by sheet index across row 0's cell span.
                // Data still starts at HeaderRowIndex + 1, so HeaderRowIndex 0 skips row 0 and -1
                // starts at row 0.
                if (HeaderRowIndex < 0 || !needHeader)
                {
                    headerRow = sheet.GetRow(0);
                    // LastCellNum is one past the last cell, so a row with cells in A..C gives 3,
                    // and the columns run from FirstCellNum to 2.
                    cellCount = headerRow.LastCellNum;  //列数

                    for (int j = headerRow.FirstCellNum; j < cellCount; ++j)
                    {
                        //根据第一行数据创建列，列名为数字
                        DataColumn column = new DataColumn(Convert.ToString(j));
                        dtTable.Columns.Add(column);
                    }
                }
                else
                {
                    // If the header row is absent, cellCount stays 0 and the table gets no
                    // columns.
                    headerRow = sheet.GetRow(HeaderRowIndex);
                    if (headerRow != null)
                    {

                        cellCount = headerRow.LastCellNum;  //列数
                        for (int j = headerRow.FirstCellNum; j < cellCount; ++j)
                        {
                            // Names come from the header text. An absent cell uses its column
                            // index, and a name already taken becomes the prefix plus the index;
                            // for example, headers Qty, Qty in columns 0 and 1 give Qty and the
                            // prefix followed by 1.
                            if (headerRow.GetCell(j) == null)
                            {
                                if (dtTable.Columns.IndexOf(Convert.ToString(j)) >= 0)
                                {
                                    DataColumn column = new DataColumn("重复列名" + j.ToString());
                                    dtTable.Columns.Add(column);
                                }
                                else
                                {
                                    DataColumn column = new DataColumn(Convert.ToString(j));
                                    dtTable.Columns.Add(column);
                                }
                            }
                            else if (dtTable.Columns.IndexOf(headerRow.GetCell(j).ToString()) >= 0)
                            {
                                DataColumn column = new DataColumn("重复列名" + j.ToString());
                                dtTable.Columns.Add(column);
                            }
                            else
                            {
                                DataColumn column = new DataColumn(headerRow.GetCell(j).ToString());
                                dtTable.Columns.Add(column);
                            }
                        }
                    }
                }


                // LastRowNum is the zero-based index of the last row, so the loop below includes
                // it.
                int rowCount = sheet.LastRowNum;
                // Rows are read when any lies below the header, so a header plus one data row
                // gives one row.
                if (rowCount > HeaderRowIndex)
                {
                    for (int i = (HeaderRowIndex + 1); i <= rowCount; i++)
                    {
                        try
                        {

                            IRow row;
                            if (sheet.GetRow(i) == null)//如果是空行(即没有任何数据、格式)，创建该行
                            {
                                // Creating the row adds it to the in-memory sheet. It has no
                                // cells, so its first column stays empty and it is dropped below.
                                row = sheet.CreateRow(i);
                            }
                            else
                            {
                                row = sheet.GetRow(i);
                            }

                            DataRow dataRow = dtTable.NewRow();
                            // Sheet column j goes to table column j - headerRow.FirstCellNum, so a
                            // table may start past column A. Cells at or past cellCount are
                            // ignored.
                            for (int j = row.FirstCellNum; j < cellCount; ++j)
                            {
                                // A failing cell is logged and left empty, and the rest of the row
                                // continues.
                                try
                                {
                                    if (row.GetCell(j) != null)
                                    {
                                        if (IsMergedRegion(sheet, i, j))
                                        {
                                            dataRow[j - headerRow.FirstCellNum] = GetMergedRegionValue(sheet, i, j);
                                        }
                                        else
                                        {
                                            dataRow[j - headerRow.FirstCellNum] = GetCellValue(row.GetCell(j));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex.ToString());
                                }
                            }

                            // Rows whose first table column is empty are skipped, even if later
                            // cells hold data. A String cell with empty text also counts as empty
                            // because GetCellValue returns null for it, while a Blank cell gives
                            // an empty string and keeps the row.
                            if (dataRow[0] == DBNull.Value)
                            {
                                Log.Debug("数据为空"
                                    + "  Sheet:" + sheet.SheetName
                                    + "  Row:" + i.ToString());
                            }
                            else
                            {
                                dtTable.Rows.Add(dataRow);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A row-level failure, such as writing to a table with no columns, is
                            // logged and only that row is lost.
                            Log.Error(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Log.Error(ex.ToString());
            }
            // Whatever was read before an outer failure is returned, so callers get a table,
            // possibly empty, rather than an exception.
            return dtTable;
        }

        /// <summary>
        /// 根据Excel工作簿导入datatable
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="HeaderRowIndex">工作簿起始行
        /// 0表示Excel的第一行
        /// 标题栏从iheadindex数开始
        /// -1、-无标题从首列开始
        /// </param>
        /// <param name="needHeader"></param>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static DataTable ImportDt(ISheet sheet, int HeaderRowIndex, bool needHeader, string tableName, int firstColumn, int lastColumn)
        {
            // Works like the three-argument overload, but only over the inclusive sheet columns
            // firstColumn..lastColumn. Table column k holds sheet column firstColumn + k.
            DataTable dtTable = new DataTable
            {
                TableName = tableName
            };

            try
            {
                IRow headerRow;
                if (HeaderRowIndex < 0 || !needHeader)
                {
                    headerRow = sheet.GetRow(0);
                    // Without a header, names are the sheet column indexes; for example, region
                    // columns 2..4 give columns named 2, 3 and 4.
                    for (int j = firstColumn; j <= lastColumn; ++j)
                    {
                        //根据第一行数据创建列，列名为数字
                        DataColumn column = new DataColumn(Convert.ToString(j));
                        dtTable.Columns.Add(column);
                    }
                }
                else
                {
                    headerRow = sheet.GetRow(HeaderRowIndex);
                    if (headerRow != null)
                    {

                        // Same naming rules as the other overload, limited to the region's
                        // columns.
                        for (int j = firstColumn; j <= lastColumn; ++j)
                        {
                            if (headerRow.GetCell(j) == null)
                            {
                                if (dtTable.Columns.IndexOf(Convert.ToString(j)) >= 0)
                                {
                                    DataColumn column = new DataColumn("重复列名" + j.ToString());
                                    dtTable.Columns.Add(column);
                                }
                                else
                                {
                                    DataColumn column = new DataColumn(Convert.ToString(j));
                                    dtTable.Columns.Add(column);
                                }
                            }
                            else if (dtTable.Columns.IndexOf(headerRow.GetCell(j).ToString()) >= 0)
                            {
                                DataColumn column = new DataColumn("重复列名" + j.ToString());
                                dtTable.Columns.Add(column);
                            }
                            else
                            {
                                DataColumn column = new DataColumn(headerRow.GetCell(j).ToString());
                                dtTable.Columns.Add(column);
                            }
                        }
                    }
                }

                int rowCount = sheet.LastRowNum;
                // Data rows run to the sheet's last row and are not limited to the merged region's
                // row span.
                if (rowCount > HeaderRowIndex)
                {
                    for (int i = (HeaderRowIndex + 1); i <= rowCount; i++)
                    {
                        try
                        {

                            IRow row;
                            if (sheet.GetRow(i) == null)//如果是空行(即没有任何数据、格式)，创建该行
                            {
                                row = sheet.CreateRow(i);
                            }
                            else
                            {
                                row = sheet.GetRow(i);
                            }

                            DataRow dataRow = dtTable.NewRow();
                            for (int j = firstColumn; j <= lastColumn; ++j)
                            {
                                try
                                {
                                    if (row.GetCell(j) != null)
                                    {
                                        if (IsMergedRegion(sheet, i, j))
                                        {
                                            // Sheet column j lands in table column j -
                                            // firstColumn; for example, column 3 of a region
                                            // starting at 2 goes to index 1.
                                            dataRow[j - firstColumn] = GetMergedRegionValue(sheet, i, j);
                                        }
                                        else
                                        {
                                            dataRow[j - firstColumn] = GetCellValue(row.GetCell(j));
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error(ex.ToString());
                                }
                            }

                            // The same first-column emptiness rule applies, measured from the
                            // region's first column.
                            if (dataRow[0] == DBNull.Value)
                            {
                                Log.Debug("数据为空"
                                    + "  Sheet:" + sheet.SheetName
                                    + "  Row:" + i.ToString());
                            }
                            else
                            {
                                dtTable.Rows.Add(dataRow);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                Log.Error(ex.ToString());
            }
            return dtTable;
        }

        /// <summary>
        /// 获取合并行列的值
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private static object GetMergedRegionValue(ISheet sheet, int row, int column)
        {
            // 获取sheet中合并行列的数量
            int sheetMergerCount = sheet.NumMergedRegions;
            // 循环检索是否为合并行列
            for (int i = 0; i < sheetMergerCount; i++)
            {
                // 获取合并的行列
                var region = sheet.GetMergedRegion(i);
                // 定义该合并行列的开始列、结束列、开始行、结束行
                int firstColumn = region.FirstColumn;
                // Region bounds are inclusive: a region over rows 2..4 and columns 1..3 contains
                // cell (3, 2) but not (5, 2). The first region found that contains the cell
                // supplies the value of its top-left cell. If that row or cell is absent the
                // lookup throws, and the calling ImportDt logs it.
                int lastColumn = region.LastColumn;
                int firstRow = region.FirstRow;
                int lastRow = region.LastRow;

                // 判断出当前单元格处于合并行列的行区间里（开始行到结束行）
                if (row >= firstRow && row <= lastRow)
                {
                    // 判断出当前单元格处于合并行列的列区间里（开始行到结束行）
                    if (column >= firstColumn && column <= lastColumn)
                    {
                        // 获取针对列合并的首行
                        IRow fRow = sheet.GetRow(firstRow);
                        // 获取列合并中的首个单元格
                        ICell fCell = fRow.GetCell(firstColumn);
                        // 返回该单元格的值
                        return GetCellValue(fCell);
                    }
                }
            }
            // Reached only for a cell outside every region; both ImportDt overloads check
            // IsMergedRegion before calling.
            return null;
        }

        /// <summary>
        /// 判断指定的单元格是否是合并单元格
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="row"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        static bool IsMergedRegion(ISheet sheet, int row, int column)
        {
            // 获取sheet中合并行列的数量
            int sheetMergerCount = sheet.NumMergedRegions;
            // 循环检索是否为合并行列
            for (int i = 0; i < sheetMergerCount; i++)
            {
                // 获取合并的行列
                var region = sheet.GetMergedRegion(i);
                // 定义该合并行列的开始列、结束列、开始行、结束行
                int firstColumn = region.FirstColumn;
                // Every region is scanned on each call, so an import makes one region check per
                // region for each cell it reads. With no merged regions it returns false at once.
                int lastColumn = region.LastColumn;
                int firstRow = region.FirstRow;
                int lastRow = region.LastRow;

                // 判断出当前单元格处于合并行列的行区间里（开始行到结束行）
                if (row >= firstRow && row <= lastRow)
                {
                    // 判断出当前单元格处于合并行列的列区间里（开始行到结束行）
                    if (column >= firstColumn && column <= lastColumn)
                    {
                        return true;
                    }

                }
            }
            return false;
        }

        /// <summary>
        /// 获取单元格的值的类型和值
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        static object GetCellValue(ICell cell)
        {
            // Plain cells give typed values, but most formula results give strings. A numeric cell
            // gives a double, or a DateTime from its OLE Automation date when it is
            // date-formatted, while a numeric formula gives its Convert.ToString text in the
            // current culture.
            switch (cell.CellType)
            {
                case CellType.String: //'STRING:   
                    string value = cell.StringCellValue;
                    if (value != null && value.Length > 0)
                    {
                        return value;
                    }
                    return null;
                case CellType.Numeric: //'NUMERIC:   
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return DateTime.FromOADate(cell.NumericCellValue);
                    }
                    return cell.NumericCellValue;
                case CellType.Boolean: //'Boolean:   
                    // Booleans become the text True or False.
                    return Convert.ToString(cell.BooleanCellValue);
                case CellType.Error: //'Error:   
                    // Error codes become their Excel error text, such as #DIV/0!.
                    return ErrorEval.GetText(cell.ErrorCellValue);
                case CellType.Formula: //'FORMULA:   
                    switch (cell.CachedFormulaResultType)
                    {
                        case CellType.String:
                            // Formula cells report their cached result, the value last computed by
                            // the spreadsheet; nothing is recalculated here.
                            string strValue = cell.StringCellValue;
                            if (strValue != null && strValue.Length > 0)
                            {
                                return strValue;
                            }
                            return null;
                        case CellType.Numeric:

                            return Convert.ToString(cell.NumericCellValue);
                        case CellType.Boolean:
                            return Convert.ToString(cell.BooleanCellValue);
                        case CellType.Error:
                            return ErrorEval.GetText(cell.ErrorCellValue);
                        default:
                            return "";
                    }
                default:
                    // Blank cells and other types give an empty string, not null, so a blank first
                    // cell still keeps its row.
                    return "";
            }
        }

        /// <summary>
        /// Shared by all the static methods above and initialized before its first use.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("MyLogger");
    }
}
