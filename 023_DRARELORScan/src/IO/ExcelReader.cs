/*
 * Reads the first worksheet of an xlsx package as rows of cell text. ReadAll opens the zip, loads
 * the shared string table if present and hands the sheet stream to ReadRows. ReadRows yields each
 * row lazily, so ZipArchive must stay open until enumeration ends and then be closed through
 * Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using NewLife;

namespace DRARELOR.Scan.IO
{
    /// <summary>Excel读取器</summary>
    public class ExcelReader : IDisposable
    {
        /// <summary>xlsx文件名</summary>
        public String FileName { get; set; }

        /// <summary>Zip解压后对象</summary>
        public ZipArchive ZipArchive { get; set; }

        /// <summary>释放压缩包封装的文件流</summary>
        public void Dispose() => ZipArchive?.Dispose();

        /// <summary>读取所有</summary>
        /// <returns></returns>
        public IEnumerable<String[]> ReadAll()
        {
            if (FileName.IsNullOrEmpty())
                throw new ArgumentNullException("xlsx文件名为空！");

            // The archive stays open here because rows are read only when enumerated.
            ZipArchive = ZipFile.OpenRead(PathHelper.GetFullPath(FileName));
            String[] strings = null;
            var entry = ZipArchive.GetEntry($@"xl/sharedStrings.xml");
            if (entry != null) strings = ReadStrings(entry.Open());

            var sheets = ZipArchive.Entries.Where(e => e.FullName.StartsWithIgnoreCase(@"xl/worksheets/")).OrderBy(d => d.Name);
            // Relationship files like sheet1.xml.rels also live under this folder, so only names
            // ending in .xml qualify; sheet1.xml sorts ahead of sheet2.xml.
            var first = sheets.First(e => e.Name.EndsWithIgnoreCase($@".xml"));

            return ReadRows(first.Open(), strings);
        }

        /// <summary>
        /// DTDs are rejected and no resolver is set.
        /// </summary>
        static XmlReader CreateReader(Stream ms) => XmlReader.Create(ms, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null });

        String[] ReadStrings(Stream ms)
        {
            var doc = XDocument.Load(CreateReader(ms));
            var list = new List<String>();
            foreach (var el in doc.Root.Elements())
            {
                // Value joins all descendant text, so rich-text runs become one string; the list
                // position is the index that cells refer to.
                list.Add(el.Value);
            }
            return list.ToArray();
        }

        IEnumerable<String[]> ReadRows(Stream ms, String[] sharedStrings)
        {
            var doc = XDocument.Load(CreateReader(ms), LoadOptions.PreserveWhitespace);
            var sheetData = doc.Root.Elements().FirstOrDefault(e => e.Name.LocalName.EqualIgnoreCase(@"sheetData"));

            foreach (var row in sheetData.Elements())
            {
                var list = new List<String>();
                var start = 'A';
                foreach (var item in row.Elements())
                {
                    var attr = item.Attribute(@"r");

                    // The first letter of the reference marks the column: r="C5" gives 'C', so
                    // from start 'A' the loop adds nulls for A and B first.
                    var end = attr == null ? start : attr.Value[0];
                    while (end > start)
                    {
                        list.Add(null);
                        start++;
                    }

                    var attribute = item.Attribute(@"t");
                    if (attribute != null && attribute.Value == @"s")
                    {
                        // The cell value is a table index, so 3 selects the fourth entry.
                        var v = item.Value.ToInt();
                        list.Add(sharedStrings[v]);
                    }
                    else
                    {
                        list.Add(item.Value);
                    }
                    start++;
                }
                yield return list.ToArray();
            }
        }
    }
}
