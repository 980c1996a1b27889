// Stand-in for the maker's import data type (Cloud.DaldeLor.Common.Types.ImpDataType): how one
// import item is laid out in the file (how many fields it takes and what each slot holds).
namespace Cloud.DaldeLor.Common.Types
{
    public class ImpDataType
    {
        public static ImpDataType Single => new ImpDataType(1, 1, "1つのフィールドから取り込む");
        public static ImpDataType NameSeparated => new ImpDataType(2, 2, "姓と名が別々のフィールド", "姓", "名");
        public static ImpDataType NameJoined => new ImpDataType(3, 1, "姓と名が1つのフィールド（空白で区切る）");
        public static ImpDataType DateJoined => new ImpDataType(4, 1, "1つのフィールド（例：1980/01/23）");
        public static ImpDataType DateSeparated => new ImpDataType(5, 3, "年・月・日が別々のフィールド", "年", "月", "日");
        public static ImpDataType AddressKindNumber => new ImpDataType(6, 0, "郵便番号のフィールドから取り込む");
        public static ImpDataType AddressSeparated => new ImpDataType(7, 4, "住所1～4が別々のフィールド", "住所1", "住所2", "住所3", "住所4");

        public int Kind { get; }
        public int FieldCount { get; }
        public string ExplanationLong { get; }
        /// <summary>Slot labels; none means the one slot carries the item's own name.</summary>
        internal string[] FieldNames { get; }

        public ImpDataType(int kind, int fieldCount, string explanationLong, params string[] fieldNames)
        {
            Kind = kind;
            FieldCount = fieldCount;
            ExplanationLong = explanationLong;
            FieldNames = fieldNames;
        }

        public bool IsAddressKindNumber()
        {
            return Kind == 6;
        }
    }
}
