// Stand-in for the maker's tool settings (Cloud.DaldeLor.Client.Sys.ToolConfig): the login
// section and the customer import section, read from ToolConfig.xml beside the program.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Cloud.DaldeLor.Common.Types;

namespace Cloud.DaldeLor.Client.Sys.ToolConfig
{
    public class ToolConfig
    {
        public _Init Init = new _Init();
        public _CustomerImp CustomerImp = new _CustomerImp();
    }

    /// <summary>ログイン時の設定</summary>
    public class _Init
    {
        public bool SelectLoginUser = false;
        public string DefaultUser = "0000000";
    }

    /// <summary>顧客一括登録の設定</summary>
    public class _CustomerImp
    {
        /// <summary>Item ids and names, in the order the arrange screen lists them.</summary>
        static readonly string[,] Items =
        {
            { "MemberCode", "会員コード" }, { "Name", "顧客名" }, { "KanaName", "顧客名カナ" },
            { "Sex", "性別" }, { "Birthday", "生年月日" }, { "PostalCode", "郵便番号" },
            { "AddressKind", "住所コード" }, { "Address", "住所" }, { "Tel", "電話番号" },
            { "Cellular", "携帯電話" }, { "Mail", "メールアドレス" }, { "Remark", "備考" },
        };

        public int EncodingKind = Common.Types.EncodingKind.ShiftJIS.Kind;
        public int PunctuationKind = Common.Types.PunctuationKind.Comma.Kind;
        public int QuotationKind = Common.Types.QuotationKind.DoubleQuote.Kind;

        [XmlIgnore]
        public Dictionary<string, _ImpSetting> ImpSettingList = new Dictionary<string, _ImpSetting>();

        public _CustomerImp()
        {
            for (int i = 0; i < Items.GetLength(0); i++)
            {
                string id = Items[i, 0];
                ImpSettingList[id] = new _ImpSetting(id, GetImpDataTypes(id)[0], new int[0]);
            }
        }

        public EncodingKind GetEncodingKind()
        {
            return new EncodingKind(EncodingKind, null);
        }

        public PunctuationKind GetPunctuationKind()
        {
            return new PunctuationKind(PunctuationKind, null);
        }

        static string GetItemName(string id)
        {
            for (int i = 0; i < Items.GetLength(0); i++)
            {
                if (Items[i, 0] == id)
                {
                    return Items[i, 1];
                }
            }
            return id;
        }

        static IList<ImpDataType> GetImpDataTypes(string id)
        {
            switch (id)
            {
                case "Name":
                case "KanaName":
                    return new[] { ImpDataType.NameSeparated, ImpDataType.NameJoined };
                case "Birthday":
                    return new[] { ImpDataType.DateJoined, ImpDataType.DateSeparated };
                case "AddressKind":
                    return new[] { ImpDataType.Single, ImpDataType.AddressKindNumber };
                case "Address":
                    return new[] { ImpDataType.AddressSeparated, ImpDataType.Single };
                default:
                    return new[] { ImpDataType.Single };
            }
        }

        /// <summary>One import item: its layout and the file's columns (1-based, 0 = none) per slot.</summary>
        public class _ImpSetting
        {
            /// <summary>The most slots any layout takes.</summary>
            const int MaxFieldCount = 4;

            public string Id { get; }
            public ImpDataType ImpDataType { get; }
            public int[] Fields { get; }

            public _ImpSetting(string id, ImpDataType impDataType, int[] fields)
            {
                Id = id;
                ImpDataType = impDataType;
                Fields = new int[System.Math.Max(MaxFieldCount, fields.Length)];
                fields.CopyTo(Fields, 0);
            }

            /// <summary>The item's name followed by its slot labels, from the given position.</summary>
            public string[] GetSettingNames(int index)
            {
                string name = GetItemName(Id);
                string[] names = new[] { name }.Concat(ImpDataType.FieldNames.Length > 0
                    ? ImpDataType.FieldNames : Enumerable.Repeat(name, ImpDataType.FieldCount)).ToArray();
                return names.Skip(index).ToArray();
            }

            public string GetFieldName(int i)
            {
                return GetSettingNames(i + 1)[0];
            }

            public IList<ImpDataType> GetImpDataTypeList()
            {
                return GetImpDataTypes(Id);
            }
        }
    }
}
