/*
 * Holds one parsed record of an import file: its 1-based record number, raw text and fields, plus
 * the TempCustomer that arranging fills in and the messages found by checking; a comparer orders
 * records by that number.
 */
namespace Cloud.DaldeLor.Tool.CustomerImps
{
    using System.Collections;
    using System.Text;
    using Cloud.DaldeLor.Client.Data.DTO;

    /// <summary>
    /// 取り込みファイルの1レコード分のデータ
    /// </summary>
    public class CustomerImpData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rowNum">レコードの番号（1から）</param>
        /// <param name="rowStr">読み込んだままのレコード</param>
        /// <param name="fields">レコードのフィールド</param>
        public CustomerImpData(int rowNum, string rowStr, string[] fields)
        {
            this.RowNum = rowNum;
            this.RowStr = rowStr;
            this.Fields = fields;
            this.StatusBuilder = new StringBuilder();
            this.Customer = new TempCustomer { RowNum = rowNum };
        }

        public int RowNum { get; private set; }

        public string RowStr { get; private set; }

        public string[] Fields { get; private set; }

        /// <summary>チェックで見つかった事由（エラー・注意）</summary>
        public StringBuilder StatusBuilder { get; private set; }

        /// <summary>項目の設定で振り分けた顧客データ</summary>
        public TempCustomer Customer { get; private set; }

        /// <summary>
        /// n 番目（1から）のフィールドのデータを返します。レコードにない場合は空文字です。
        /// </summary>
        public string GetFieldData(int n)
        {
            // Field numbers are 1-based, so n = 1 is Fields[0]; 0, negatives and numbers past the
            // last field give an empty string, which is how unassigned fields read as empty.
            return (n >= 1 && n <= this.Fields.Length) ? this.Fields[n - 1] : "";
        }
    }

    /// <summary>
    /// 取り込みデータをレコードの番号順に並べます。
    /// </summary>
    public class CustomerImpDataComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Each argument must be a CustomerImpData, or the cast throws.
            return ((CustomerImpData)x).RowNum.CompareTo(((CustomerImpData)y).RowNum);
        }
    }
}
