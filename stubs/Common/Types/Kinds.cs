// Stand-in for the maker's kind types (Cloud.DaldeLor.Common.Types): a Kind value and a Name.
// Each named value hands out a new object on every read, because callers change Kind on the
// object they hold.
using System.Text;

namespace Cloud.DaldeLor.Common.Types
{
    public abstract class KindBase
    {
        public int Kind { get; set; }
        public string Name { get; set; }

        protected KindBase()
        {
        }

        protected KindBase(int kind, string name)
        {
            Kind = kind;
            Name = name;
        }
    }

    /// <summary>利用状況（ライセンス）の種類</summary>
    public class CertificateKind : KindBase
    {
        public static CertificateKind Hold => new CertificateKind(1, "保留中");
        public static CertificateKind Stop => new CertificateKind(2, "停止中");
        public static CertificateKind Stopping => new CertificateKind(3, "利用停止中");
        public static CertificateKind Dismiss => new CertificateKind(4, "解約");

        public CertificateKind() { }
        public CertificateKind(int kind, string name) : base(kind, name) { }

        public bool IsHold() { return Kind == 1; }
        public bool IsStop() { return Kind == 2; }
        public bool InStops() { return Kind == 3; }
        public bool IsDismiss() { return Kind == 4; }
    }

    /// <summary>文字コードの種類</summary>
    public class EncodingKind : KindBase
    {
        public static EncodingKind ShiftJIS => new EncodingKind(1, "Shift_JIS");
        public static EncodingKind UTF8 => new EncodingKind(2, "UTF-8");

        public EncodingKind() { }
        public EncodingKind(int kind, string name) : base(kind, name) { }

        public Encoding GetEncoding()
        {
            return Kind == 2 ? Encoding.UTF8 : Encoding.GetEncoding(932);
        }
    }

    /// <summary>区切り文字の種類</summary>
    public class PunctuationKind : KindBase
    {
        public static PunctuationKind Comma => new PunctuationKind(1, "カンマ");
        public static PunctuationKind Tab => new PunctuationKind(2, "タブ");

        public PunctuationKind() { }
        public PunctuationKind(int kind, string name) : base(kind, name) { }

        public char GetChar()
        {
            return Kind == 2 ? '\t' : ',';
        }
    }

    /// <summary>引用符の種類</summary>
    public class QuotationKind : KindBase
    {
        public static QuotationKind DoubleQuote => new QuotationKind(1, "ダブルクォーテーション");
        public static QuotationKind None => new QuotationKind(2, "なし");

        public QuotationKind() { }
        public QuotationKind(int kind, string name) : base(kind, name) { }
    }

    /// <summary>取り込み状態の種類</summary>
    public class ImportStatusKind : KindBase
    {
        public static ImportStatusKind Importing => new ImportStatusKind(1, "取込中");
        public static ImportStatusKind Complete => new ImportStatusKind(2, "完了");
        public static ImportStatusKind Abort => new ImportStatusKind(3, "中止");

        public ImportStatusKind() { }
        public ImportStatusKind(int kind, string name) : base(kind, name) { }

        public bool IsComplete() { return Kind == 2; }
    }

    /// <summary>会員コードの採番の種類</summary>
    public class MemberCodingKind : KindBase
    {
        public static MemberCodingKind Manual => new MemberCodingKind(1, "指定");
        public static MemberCodingKind Automatic => new MemberCodingKind(2, "自動採番");

        public MemberCodingKind() { }
        public MemberCodingKind(int kind, string name) : base(kind, name) { }
    }

    /// <summary>性別</summary>
    public class SexKind : KindBase
    {
        public static SexKind None => new SexKind(0, "");
        public static SexKind Male => new SexKind(1, "男性");
        public static SexKind Female => new SexKind(2, "女性");

        public SexKind() { }
        public SexKind(int kind, string name) : base(kind, name) { }
    }

    /// <summary>住所コード</summary>
    public class AddressKind : KindBase
    {
        public AddressKind() { }
        public AddressKind(string code) : base(0, code) { }
    }
}
