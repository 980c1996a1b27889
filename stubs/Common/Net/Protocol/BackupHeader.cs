// Stand-in for the maker's backup file header (Cloud.DaldeLor.Common.Net.Protocol): the file's
// id, its kind and the shop it belongs to, as tab-separated UTF-8 text.
using System.Text;

namespace Cloud.DaldeLor.Common.Net.Protocol
{
    public class BackupHeader
    {
        public string Id { get; set; } = "";
        public string Kind { get; set; } = "";
        public string ShopCode { get; set; } = "";

        public void SetHesder(byte[] header)
        {
            string[] parts = Encoding.UTF8.GetString(header).Split('\t');
            Id = parts[0];
            Kind = parts.Length > 1 ? parts[1] : "";
            ShopCode = parts.Length > 2 ? parts[2] : "";
        }

        public byte[] GetBytes()
        {
            return Encoding.UTF8.GetBytes(Id + "\t" + Kind + "\t" + ShopCode);
        }
    }
}
