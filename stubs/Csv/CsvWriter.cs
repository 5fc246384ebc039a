// 代替品: NuGet パッケージ "Csv" の CsvWriter.WriteToText だけを置き換える。書き出しは CsvHelper に任せる。
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CsvHelper.Configuration;

namespace Csv
{
    public static class CsvWriter
    {
        /// <summary>
        /// ヘッダーと各行をCSVの文字列にする
        /// </summary>
        /// <param name="_headers">ヘッダー</param>
        /// <param name="_lines">行</param>
        /// <param name="_separator">区切り文字</param>
        public static string WriteToText(string[] _headers, IEnumerable<string[]> _lines, char _separator)
        {
            CsvConfiguration objConfig = new CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = _separator.ToString() };

            using (StringWriter objText = new StringWriter())
            using (CsvHelper.CsvWriter objCsv = new CsvHelper.CsvWriter(objText, objConfig))
            {
                foreach (string[] lstRow in new[] { _headers }.Concat(_lines))
                {
                    foreach (string sField in lstRow)
                    {
                        objCsv.WriteField(sField);
                    }
                    objCsv.NextRecord();
                }
                objCsv.Flush();

                return objText.ToString();
            }
        }
    }
}
