/*
 * Reads a delimited CSV file into ImportModel rows for one scan kind. The constructor stores the
 * kind and the trimmed path, and Parse does the rest. Parse checks that the file exists and has a
 * .csv extension. It treats the first line as a header whose column count must match the kind,
 * then maps each later line's columns by position into the fields that kind uses. Reading stops at
 * the first blank line or at end of file. DefaultEncoding and SplitChar are settable and must be
 * set before Parse is called.
 */
using NewLife;
using NewLife.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DRARELOR.Scan.Client.Services;
using DRARELOR.Scan.ClientData.Models;
using DRARELOR.Scan.Models;

namespace DRARELOR.Scan.ClientData.Services
{
    /// <summary>
    /// 导入解析助手类，用于提供将CSV解析到业务导入列表中
    /// </summary>
    public class ImportParseHelper
    {
        /// <summary>
        /// 扫描类型
        /// </summary>
        public ScanKinds Kind { get; set; }
        /// <summary>
        /// 待导入的Csv文件路径
        /// </summary>
        public string CsvPath { get; set; }

        /// <summary>
        /// 默认使用系统默认编码
        /// </summary>
        public Encoding DefaultEncoding { get; set; } = Encoding.Default;

        /// <summary>
        /// 分隔符
        /// </summary>
        public string SplitChar { get; set; } = ",";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="Kind"></param>
        /// <param name="CsvPath"></param>
        public ImportParseHelper(ScanKinds Kind, string CsvPath)
        {
            this.Kind = Kind;
            // A null path becomes the empty string, which File.Exists reports as missing, so Parse
            // throws FileNotFoundException.
            this.CsvPath = CsvPath?.Trim() ?? "";
        }

        /// <summary>
        /// 开始解析
        /// </summary>
        /// <returns></returns>
        public IList<ImportModel> Parse()
        {
            // num counts every non-blank line including the header, so with a header and three
            // data rows the log says 4 while three models are returned.
            int num = 0;
            var resultList = new List<ImportModel>();
            if (!File.Exists(CsvPath))
                throw new FileNotFoundException("找不到文件！", CsvPath);
            var file = new FileInfo(CsvPath);
            if (!file.Extension.EndsWithIgnoreCase(".csv"))
                throw new InvalidOperationException("错误的文件格式：" + file.Name + "。应为CSV格式！");
            using (var stream = file.OpenRead())
            using (var reader = new StreamReader(stream, DefaultEncoding))
            {
                string header = "";
                XTrace.WriteLine("开始读取文本文件");
                //读取模板的标头信息，后续加减字段需要修改这里。
                while (true)
                {
                    string line = reader.ReadLine();
                    // A blank or whitespace-only line ends the read, so rows after an empty line
                    // are never parsed; a file whose first line is blank returns an empty list
                    // without any header check.
                    if (line.IsNullOrWhiteSpace())
                        break;
                    num += 1;
                    // header is empty only until the first non-blank line is stored, so this
                    // branch runs once per parse.
                    if (header.IsNullOrEmpty())
                    {
                        header = line;
                        // StringSplitOptions.None keeps empty fields, so a header such as a,,b
                        // counts as three columns.
                        var headers = line.Split(new string[] { SplitChar }, StringSplitOptions.None);
                        // Five columns are expected for any kind without a case below.
                        int len = 5;
                        switch (Kind)
                        {
                            case ScanKinds.Receive: len = 6; break;
                            case ScanKinds.Returnee: len = 7; break;
                            case ScanKinds.Signin: len = 6; break;
                            case ScanKinds.Dispatch: len = 2; break;
                        }
                        // Expected counts are 6 for Receive, 7 for Returnee, 6 for Signin and 2
                        // for Dispatch. For example, a Dispatch header Code,User,Extra splits into
                        // 3 parts and fails the whole parse before any data row is read.
                        if (headers.Length != len)
                        {
                            throw new Exception("错误的文件格式：" + file.Name + "。列信息不匹配！");
                        }
                        continue;
                    }
                    // Data rows are not checked against the header count. Splitting does not
                    // honour quotes, so a quoted field containing the separator becomes two
                    // columns. Surrounding quotes are only stripped per field below.
                    var row = line.Split(new string[] { SplitChar }, StringSplitOptions.None);
                    // IsOK starts true here and is overwritten by ImportHelper.Check.
                    var model = new ImportModel
                    {
                        Kind = Kind,
                        IsOK = true,
                    };
                    // A kind with no case here still yields a row with only Kind and IsOK set.
                    switch (Kind)
                    {
                        case ScanKinds.Receive:
                            // Receive columns run 0 Code, 1 UserCode, 2 LWH, 3 WeightKG, 4
                            // GoodsName, 5 ClassName. Each value is trimmed of whitespace and then
                            // of surrounding double quotes.
                            if (row.Length > 0) model.Code = row[0]?.Trim()?.Trim('"');
                            if (row.Length > 1) model.UserCode = row[1]?.Trim()?.Trim('"');
                            // When a row is too short for this column, the property keeps its
                            // ImportModel default rather than the empty string.
                            if (row.Length > 3) model.WeightKG = row[3]?.Trim()?.Trim('"') ?? "";
                            if (row.Length > 2) model.LWH = row[2]?.Trim()?.Trim('"') ?? "";
                            if (row.Length > 4) model.GoodsName = row[4]?.Trim()?.Trim('"');
                            if (row.Length > 5) model.ClassName = row[5]?.Trim()?.Trim('"');
                            break;
                        case ScanKinds.Returnee:
                            // Returnee columns run 0 Code, 1 Owner, 2 LinkCode, 3 LWH, 4 WeightKG,
                            // 5 GoodsName, 6 ClassName.
                            if (row.Length > 0) model.Code = row[0]?.Trim()?.Trim('"');
                            if (row.Length > 1) model.Owner = row[1]?.Trim()?.Trim('"');
                            if (row.Length > 2) model.LinkCode = row[2]?.Trim()?.Trim('"');
                            if (row.Length > 4) model.WeightKG = row[4]?.Trim()?.Trim('"') ?? "";
                            if (row.Length > 3) model.LWH = row[3]?.Trim()?.Trim('"') ?? "";
                            if (row.Length > 5) model.GoodsName = row[5]?.Trim()?.Trim('"');
                            if (row.Length > 6) model.ClassName = row[6]?.Trim()?.Trim('"');
                            break;
                        case ScanKinds.Signin:
                            // Signin columns run 0 Code, 1 LinkCode, 2 LWH, 3 WeightKG, 4
                            // GoodsName, 5 ClassName.
                            if (row.Length > 0) model.Code = row[0]?.Trim()?.Trim('"');
                            if (row.Length > 1) model.LinkCode = row[1]?.Trim()?.Trim('"');
                            if (row.Length > 3) model.WeightKG = row[3]?.Trim()?.Trim('"') ?? "";
                            if (row.Length > 2) model.LWH = row[2]?.Trim()?.Trim('"') ?? "";
                            if (row.Length > 4) model.GoodsName = row[4]?.Trim()?.Trim('"');
                            if (row.Length > 5) model.ClassName = row[5]?.Trim()?.Trim('"');
                            break;
                        case ScanKinds.Dispatch:
                            // Dispatch rows carry only Code and UserCode.
                            if (row.Length > 0) model.Code = row[0]?.Trim()?.Trim('"');
                            if (row.Length > 1) model.UserCode = row[1]?.Trim()?.Trim('"');
                            break;
                    }
                    resultList.Add(model);
                }
            }
            XTrace.WriteLine($"文本文件读取完毕！有效数据量：{num}行！");
            return resultList;
        }
    }
}
