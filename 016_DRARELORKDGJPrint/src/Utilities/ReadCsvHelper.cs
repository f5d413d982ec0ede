/*
 * Loads a CSV file into a DataTable: the line numbered headIndex supplies the column names, and
 * every line from dataIndex onward becomes a row. ReadCsv reads the file as GB2312 text line by
 * line and hands each line to AddColumns or AddRows. Both split a line on commas that sit outside
 * quotes, judging this by whether the count of quotes seen so far is even. Callers run CreateTable
 * before GetResoultTable, and each run of CreateTable refills the same resultTable instance.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRARELOR.KDGJPrint.Utilities
{
    /// <summary>
    /// 读取CSV文件帮助类
    /// </summary>
    public class ReadCsvHelper
    {
        public ReadCsvHelper(string filepath)
        {
            FilePath = filepath;
            headIndex = _headIndexs;
            dataIndex = _dataIndexs;
        }

        /// <summary>
        /// Data is taken to start on the line right after the header, so headIndex 3 gives
        /// dataIndex 4.
        /// </summary>
        public ReadCsvHelper(string filepath, int headIndex)
        {
            FilePath = filepath;
            this.headIndex = headIndex;
            dataIndex = headIndex + 1;//大多的情况下都是 + 1是正确的
        }

        /// <summary>
        /// Lines after headIndex but before dataIndex are skipped, as are all lines before
        /// headIndex.
        /// </summary>
        public ReadCsvHelper(string filepath, int headIndex, int dataIndex)
        {
            FilePath = filepath;
            this.headIndex = headIndex;
            this.dataIndex = dataIndex;
        }

        #region 变量

        /// <summary>
        /// 读取结果表
        /// </summary>
        private readonly System.Data.DataTable resultTable = new System.Data.DataTable("resoultTable");

        /// <summary>
        /// 读取CSV文件路径
        /// </summary>
        private string _FilePath = string.Empty;

        /// <summary>
        /// 读取CSV表头的位置(默认表头)
        /// </summary>
        private const int _headIndexs = 1;

        /// <summary>
        /// 读取CSV数据的位置(默认数据位置)
        /// </summary>
        private const int _dataIndexs = 2;

        /// <summary>
        /// CSV中表头位置
        /// </summary>
        private int headIndex = _headIndexs;

        /// <summary>
        /// CSV中数据位置
        /// </summary>
        private int dataIndex = _dataIndexs;

        #endregion

        /// <summary>
        /// 读取CSV文件路径
        /// </summary>
        private string FilePath
        {
            set { _FilePath = value; }
        }

        /// <summary>
        /// 读取CSV文件到结果表
        /// </summary>
        private void ReadCsv(string FilePath, int headIndex, int dataIndex)
        {
            System.IO.FileStream fs = null;
            System.IO.StreamReader reader = null;
            string dataStr = null;
            // Line counter that is raised before each comparison, so the first line of the file
            // counts as 1.
            int index = 0;

            try
            {
                // Clearing both rows and columns lets CreateTable run again without leftover
                // columns from an earlier file.
                resultTable.Clear();
                resultTable.Columns.Clear();

                //获取文件数据流FileStream
                fs = new System.IO.FileStream(FilePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);

                //初始化阅读器
                reader = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding("gb2312"));

                while ((dataStr = reader.ReadLine()) != null)
                {
                    // A line is used only when its number equals headIndex or is at least
                    // dataIndex.
                    if ((index = index + 1) >= headIndex)
                    {
                        if (index == headIndex)
                        {
                            AddColumns(dataStr);
                        }
                        else if (index >= dataIndex)
                        {
                            AddRows(dataStr);
                        }
                    }
                }

                //关闭
                reader.Close();
                fs.Close();
            }
            catch (Exception ex)
            {
                // Read or parse errors are shown to the user instead of being thrown, so
                // resultTable may be left partly filled.
                MessageBox.Show(string.Format("数据读取失败!失败原因：{0}", ex.Message), DotNet.Utilities.AppMessage.MSG0000,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                if (reader != null) reader.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <param name="dataStr"></param>
        private void AddColumns(string dataStr)
        {
            int index = 0;
            int tempSign = 0;
            DataColumn columns = null;

            // Worked trace for a,"b,c",d: the comma at i=1 closes "a". The comma at i=4 comes
            // after one quote, so it is ignored. The comma at i=7 comes after two quotes and
            // closes "b,c" once its outer quotes are trimmed. The last character then closes "d".
            for (int i = 0; i < dataStr.Length; i++)
            {
                if (dataStr[i] == '"')
                {
                    // The quote count goes back to zero after each field, so its parity tracks
                    // only the current field.
                    tempSign = tempSign + 1;

                    //最后一位是引号且引号成对
                    if (i == dataStr.Length - 1 && tempSign % 2 == 0)
                    {
                        columns = new DataColumn((string)(dataStr.Substring(index).Trim(new char[] { '"' }).Replace("\"\"", "\"")));

                        this.resultTable.Columns.Add(columns);
                    }
                }

                // Only a comma with an even quote count ends a field, so commas inside quoted text
                // stay in the value.
                if (dataStr[i] == ',' && tempSign % 2 == 0)
                {
                    columns = new DataColumn((string)(dataStr.Substring(index, i - index).Trim(new char[] { '"' }).Replace("\"\"", "\"")));

                    this.resultTable.Columns.Add(columns);

                    tempSign = 0;
                    // The next field starts just after this comma.
                    index = i + 1;

                    //以逗号结尾时补最后一列
                    if (i == dataStr.Length - 1)
                    {
                        // A trailing comma, as in a,b, adds one more column, and its name is
                        // empty.
                        columns = new DataColumn((string)(dataStr.Substring(i + 1).Trim(new char[] { '"' }).Replace("\"\"", "\"")));

                        this.resultTable.Columns.Add(columns);
                    }
                }

                //处理最后一列
                if (i == dataStr.Length - 1 && dataStr[i] != '"' && dataStr[i] != ',')
                {
                    // The final field ends in a plain character, so this takes everything from
                    // index to the end.
                    columns = new DataColumn((string)(dataStr.Substring(index).Trim(new char[] { '"' }).Replace("\"\"", "\"")));

                    this.resultTable.Columns.Add(columns);
                }
            }
        }

        /// <param name="dataStr"></param>
        private void AddRows(string dataStr)
        {
            DataRow row = null;
            int columnIndex = 0;
            int index = 0;
            int tempSign = 0;

            // An empty line leaves this new row with no values set, but it is still added.
            row = resultTable.NewRow();

            for (int i = 0; i < dataStr.Length; i++)
            {
                if (dataStr[i] == '"')
                {
                    tempSign = tempSign + 1;

                    //最后一位是引号且引号成对
                    if (i == dataStr.Length - 1 && tempSign % 2 == 0)
                    {
                        // Beyond the quote handling AddColumns does, values also lose every '='
                        // and every remaining quote. For example ="0012" becomes 0012.
                        row[resultTable.Columns[columnIndex]] = dataStr.Substring(index).Trim(new char[] { '"' }).Replace("\"\"", "\"").Replace("=", "").Replace("\"", "");
                        columnIndex = columnIndex + 1;
                    }
                }

                if (dataStr[i] == ',' && tempSign % 2 == 0)
                {
                    // Fields are filled by position, so field n goes into column n of the header.
                    row[resultTable.Columns[columnIndex]] = dataStr.Substring(index, i - index).Trim(new char[] { '"' }).Replace("\"\"", "\"").Replace("=", "").Replace("\"", "");
                    columnIndex = columnIndex + 1;

                    tempSign = 0;
                    index = i + 1;

                    //以逗号结尾时补最后一列
                    if (i == dataStr.Length - 1)
                    {
                        row[resultTable.Columns[columnIndex]] = dataStr.Substring(i + 1).Trim(new char[] { '"' }).Replace("\"\"", "\"").Replace("=", "").Replace("\"", "");
                        columnIndex = columnIndex + 1;
                    }
                }

                //处理最后一列
                if (i == dataStr.Length - 1 && dataStr[i] != '"' && dataStr[i] != ',')
                {
                    // The last field of a line that does not end in a quote or a comma goes in
                    // here.
                    row[resultTable.Columns[columnIndex]] = dataStr.Substring(index).Trim(new char[] { '"' }).Replace("\"\"", "\"").Replace("=", "").Replace("\"", "");
                    columnIndex = columnIndex + 1;
                }
            }

            // The row is added only after the whole line has been scanned.
            resultTable.Rows.Add(row);
        }

        /// <summary>
        /// 读取文件生成结果表
        /// </summary>
        public void CreateTable()
        {
            // ReadCsv clears the rows and columns before reading.
            ReadCsv(_FilePath, headIndex, dataIndex);
        }

        /// <summary>
        /// 获取结果表
        /// </summary>
        public System.Data.DataTable GetResoultTable()
        {
            // Returns the table held by this helper, which a later CreateTable call clears and
            // refills.
            return resultTable;
        }

    }


}
