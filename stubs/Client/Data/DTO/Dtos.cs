// Stand-in for the maker's data transfer objects (Cloud.DaldeLor.Client.Data.DTO): what the
// server stand-in hands to the tool and keeps in its store.
using System;
using Cloud.DaldeLor.Common.Types;

namespace Cloud.DaldeLor.Client.Data.DTO
{
    /// <summary>店舗</summary>
    public class Shop
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public DateTime UseStartDate { get; set; }
    }

    /// <summary>利用者</summary>
    public class User
    {
        public string Code { get; set; }
        public string UserName { get; set; }
        public string UserPassword { get; set; } = "";
    }

    /// <summary>顧客一括登録の取込履歴</summary>
    public class CustomerImpHistory
    {
        public long HistoryNumber { get; set; }
        public ImportStatusKind ImportStatusKind { get; set; } = ImportStatusKind.Importing;
        public DateTime ImportDate { get; set; }
        /// <summary>The highest attempt count the server has seen for this history.</summary>
        public int ImpTimeCount { get; set; }
    }

    /// <summary>氏名（姓・名）</summary>
    public class PersonName
    {
        public string Surname { get; set; } = "";
        public string Firstname { get; set; } = "";
    }

    /// <summary>住所</summary>
    public class Address
    {
        /// <summary>郵便番号</summary>
        public string Number { get; set; } = "";
        /// <summary>住所コード</summary>
        public AddressKind Kind { get; set; } = new AddressKind("");
        public string Name1 { get; set; } = "";
        public string Name2 { get; set; } = "";
        public string Name3 { get; set; } = "";
        public string Name4 { get; set; } = "";
    }

    /// <summary>取込中の顧客（取込が済めば店舗の顧客）</summary>
    public class TempCustomer
    {
        public long HistoryNumber { get; set; }
        public int RowNum { get; set; }
        public string CustomerCode { get; set; } = "";
        public PersonName Name { get; set; } = new PersonName();
        public PersonName KanaName { get; set; } = new PersonName();
        public SexKind SexKind { get; set; } = SexKind.None;
        public string MemberCode { get; set; } = "";
        public MemberCodingKind MemberCodingKind { get; set; } = MemberCodingKind.Manual;
        /// <summary>yyyy/MM/dd, or empty</summary>
        public string Birthday { get; set; } = "";
        public Address Address { get; set; } = new Address();
        public string Tel { get; set; } = "";
        public string Cellular { get; set; } = "";
        public string Mail { get; set; } = "";
        public string Remark { get; set; } = "";
    }

    /// <summary>自動採番で予約した会員番号</summary>
    public class LatestNumber
    {
        public long Number { get; set; }
    }

    /// <summary>バックアップファイルの情報</summary>
    public class BackupInfo
    {
        public string FileName { get; set; }
        public string FileExtension { get; set; } = ".sfd";
    }
}
