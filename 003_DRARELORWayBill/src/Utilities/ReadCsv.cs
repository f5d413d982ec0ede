/*
 * Reads a GB2312-encoded comma-separated file line by line into one DataTable: one chosen 1-based
 * line supplies the columns, and each line from a second chosen line onward becomes a row. A
 * constructor stores the path and line numbers, CreateTable runs the read, and GetResoultTable
 * returns that same table, which is filled in place. Both split routines use one quote-counting
 * scan, so a comma ends a field only when the field so far holds an even number of quotes.
 */
using DotNet.Utilities;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DRARELOR.WayBill.Utilities
{
    public partial class ReadCsv
    {
        private readonly DataTable dt = new DataTable("resoultTable");
        private string filepath;
        private const int DefaultHeadIndex = 1;
        private const int DefaultDataIndex = 2;
        private int headIndex = DefaultHeadIndex;
        private int dataIndex = DefaultDataIndex;
        /// <summary>
        ///  第data行开始是数据,第head行是表头
        /// </summary>
        /// <param name="filepath">路径</param>
        public ReadCsv(string filepath)
        {
            this.filepath = filepath;
            this.headIndex = DefaultHeadIndex;
            this.dataIndex = DefaultDataIndex;
        }
        public ReadCsv(string filepath, int headIndex)
        {
            this.filepath = filepath;
            this.headIndex = headIndex;
            // Data starts on the line right after the header, so headIndex 3 gives dataIndex 4.
            this.dataIndex = headIndex+1;
        }
        public ReadCsv(string filepath, int headIndex, int dataIndex)
        {
            this.filepath = filepath;
            this.headIndex = headIndex;
            this.dataIndex = dataIndex;
        }
        /// <summary>
        /// read csv
        /// </summary>
        /// <param name="path">path</param>
        /// <param name="head">head index</param>
        /// <param name="data">data index</param>
        private void ReadCSV(string path, int head,int data)
        {
            FileStream stream = null;
            StreamReader reader = null;
            string strLine;
            int intCount = 0;
            
            try
            {
                //初始化表
                dt.Clear();
                dt.Columns.Clear();
                // FileShare.ReadWrite lets the file be opened even while another process holds it
                // open for writing.
                stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                
                reader = new StreamReader(stream, Encoding.GetEncoding("gb2312"));
                while ((strLine = reader.ReadLine()) != null)
                {
                    // Counting is 1-based, so head 1 is the first line. If data is not above head,
                    // every line after the header becomes a row.
                    intCount++;
                    if (intCount < head) { continue; }
                    if (intCount == head) { SplitCSVLine(strLine); continue; }
                    if (intCount < data) { continue; }
                    SplitCSVLine2(strLine);
                }
                reader.Close();
                stream.Close();
            }
            catch (Exception ex)
            {
                // A missing file, a duplicate column name or a row with more fields than columns
                // all end the read here, and rows added before it stay in the table.
                MessageBox.Show(string.Format("数据读取失败!失败原因：{0}", ex.Message), AppMessage.MSG0000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            finally
            {
                if (reader != null) { reader.Close(); }
                if (stream != null) { stream.Close(); }
            }
        }
        /// <summary>
        /// Adds one column per header field, in order. For example, id,"a,b", gives columns id and
        /// a,b, plus a third empty-named one from the trailing comma.
        /// </summary>
        private void SplitCSVLine(string strLine)
        {
            int j = 0, n = 0;
            for (int i = 0; i < strLine.Length; i++)
            {
                if (strLine[i] == '\"')
                {
                    // j counts quotes in the current field; an odd count means a quoted comma is
                    // still open.
                    j++;
                    if (i == strLine.Length - 1 && j % 2 == 0)
                    {
                        // Trim drops every leading and trailing quote, then doubled quotes
                        // collapse, so "say ""hi"" now" becomes say "hi" now.
                        dt.Columns.Add(new DataColumn(strLine.Substring(n).Trim(new char[] { '\"' }).Replace("\"\"", "\"")));
                    }
                }
                if (strLine[i] == ',' && j % 2 == 0)
                {
                    dt.Columns.Add(new DataColumn(strLine.Substring(n, i - n).Trim(new char[] { '\"' }).Replace("\"\"", "\"")));
                    j = 0;
                    n = i + 1;
                    if (i == strLine.Length - 1)
                    {
                        dt.Columns.Add(new DataColumn(strLine.Substring(i + 1).Trim(new char[] { '\"' }).Replace("\"\"", "\"")));
                    }
                }
                if (i == strLine.Length - 1 && strLine[i] != '\"' && strLine[i] != ',')
                {
                    dt.Columns.Add(new DataColumn(strLine.Substring(n).Trim(new char[] { '\"' }).Replace("\"\"", "\"")));
                }
            }
        }
        /// <summary>
        /// Fills a row by column position, not by header name. A shorter line leaves later columns
        /// DBNull, and an empty line adds an all-DBNull row.
        /// </summary>
        private void SplitCSVLine2(string strLine)
        {
            DataRow dr = dt.NewRow();
            int columnIndex = 0, j = 0, n = 0;
            for (int i = 0; i < strLine.Length; i++)
            {
                if (strLine[i] == '\"')
                {
                    j++;
                    if (i == strLine.Length - 1 && j % 2 == 0)
                    {
                        dr[dt.Columns[columnIndex]] = strLine.Substring(n).Trim(new char[] { '\"' }).Replace("\"\"", "\"");
                        columnIndex++;
                    }
                }
                if (strLine[i] == ',' && j % 2 == 0)
                {
                    dr[dt.Columns[columnIndex]] = strLine.Substring(n, i - n).Trim(new char[] { '\"' }).Replace("\"\"", "\"");
                    columnIndex++;
                    j = 0;
                    n = i + 1;
                    if (i == strLine.Length - 1)
                    {
                        dr[dt.Columns[columnIndex]] = strLine.Substring(i + 1).Trim(new char[] { '\"' }).Replace("\"\"", "\"");
                        columnIndex++;
                    }
                }
                if (i == strLine.Length - 1 && strLine[i] != '\"' && strLine[i] != ',')
                {
                    dr[dt.Columns[columnIndex]] = strLine.Substring(n).Trim(new char[] { '\"' }).Replace("\"\"", "\"");
                    columnIndex++;
                }
            }
            dt.Rows.Add(dr);
        }

        /// <summary>
        /// 创建Table
        /// </summary>
        public void CreateTable()
        {
            // Rows exist only after this runs.
            ReadCSV(filepath, headIndex, dataIndex);
        }
        public DataTable GetResoultTable()
        {
            // Returns the live table, so a later CreateTable call changes what the caller already
            // holds.
            return this.dt;
        }
    }
}
