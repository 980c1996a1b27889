// Stand-in for the maker's data access objects (Cloud.DaldeLor.Client.Data.DAO). Each call is an
// exchange with the server stand-in (stubs/Server) and does the server's work there; a call
// without a signed-in session, or one the server refuses, leaves the DAO in error with a message.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Client.Sys;
using Cloud.DaldeLor.Common.Net.Protocol;
using Cloud.DaldeLor.Common.Types;
using Cloud.DaldeLor.Common.Util;
using Cloud.DaldeLor.Server;

namespace Cloud.DaldeLor.Client.Data.DAO
{
    public interface IDao
    {
        bool IsError();

        /// <summary>The server's own message for the last error, or null.</summary>
        string ErrorMessage { get; }
    }

    public abstract class DaoBase : IDao
    {
        bool error;

        public string ErrorMessage { get; private set; }

        public bool IsError()
        {
            return error;
        }

        protected T Call<T>(Func<ShopData, T> work)
        {
            error = false;
            ErrorMessage = null;
            try
            {
                return ResourceManager.CommunicationController.Exchange(work);
            }
            catch (ServerException e)
            {
                error = true;
                ErrorMessage = e.Message;
                return default(T);
            }
        }
    }

    public class ShopDao : DaoBase
    {
        public static ShopDao Create()
        {
            return new ShopDao();
        }

        public Shop GetShop()
        {
            return Call(data => ServerStore.Copy(data.Shop));
        }
    }

    public class UserDao : DaoBase
    {
        /// <summary>The shop's users, read when the DAO is created.</summary>
        public IList<User> Users { get; private set; } = new List<User>();

        public static UserDao Create()
        {
            UserDao dao = new UserDao();
            dao.Users = dao.Call(data => ServerStore.Copy(data.Users)) ?? dao.Users;
            return dao;
        }

        public User GetUser(string code)
        {
            return Users.FirstOrDefault(user => user.Code == code);
        }
    }

    /// <summary>The licence server's answer. This stand-in always refuses: the shop is stopped.</summary>
    public class ApplicantDao : DaoBase
    {
        public static ApplicantDao Create()
        {
            return new ApplicantDao();
        }

        public CertificateKind GetCertificateKind()
        {
            return Call(data => CertificateKind.Stopping);
        }
    }

    /// <summary>The billing server's answer. This stand-in answers unpaid unless a test marked an option paid.</summary>
    public class OptionDao : DaoBase
    {
        public static OptionDao Create()
        {
            return new OptionDao();
        }

        public void SetOption()
        {
            Option option = Call(data => new Option(ServerStore.PaidOptions.ToArray()));
            if (option != null)
            {
                ResourceManager.Option = option;
            }
        }
    }

    public class CustomerImpDao : DaoBase
    {
        /// <summary>The number of temp customers of the history at the last GetTempCustomerList.</summary>
        public int MaxCount { get; private set; }

        public static CustomerImpDao Create()
        {
            return new CustomerImpDao();
        }

        public CustomerImpHistory CreateNewCustomerImpHistory()
        {
            return Call(data =>
            {
                CustomerImpHistory history = new CustomerImpHistory
                {
                    HistoryNumber = data.Histories.Count == 0 ? 1 : data.Histories.Max(h => h.HistoryNumber) + 1,
                    ImportDate = DateTime.Now,
                };
                data.Histories.Add(history);
                return ServerStore.Copy(history);
            });
        }

        /// <summary>Saves the history's status; an aborted history's temp customers are dropped.</summary>
        public void UpdateCustomerImpHistory(CustomerImpHistory history)
        {
            Call(data =>
            {
                CustomerImpHistory stored = GetHistory(data, history.HistoryNumber);
                stored.ImportStatusKind = ServerStore.Copy(history.ImportStatusKind);
                if (stored.ImportStatusKind.Kind == ImportStatusKind.Abort.Kind)
                {
                    ReleaseTempCustomers(data, history.HistoryNumber);
                }
                return stored;
            });
        }

        /// <summary>
        /// Replaces the history's temp customers with these. Each gets a customer code; a row
        /// without a member code gets the next free member number, reserved until it is imported
        /// or given back. Answers the reserved numbers.
        /// </summary>
        public LatestNumber[] UploadTempCustomers(long historyNumber, IList<TempCustomer> customers)
        {
            return Call(data =>
            {
                GetHistory(data, historyNumber);
                ReleaseTempCustomers(data, historyNumber);
                long customerCode = data.Customers.Concat(data.TempCustomers).Select(c => ToNumber(c.CustomerCode)).DefaultIfEmpty(0).Max();
                List<TempCustomer> temps = ServerStore.Copy(customers.ToList());
                foreach (TempCustomer temp in temps)
                {
                    temp.HistoryNumber = historyNumber;
                    temp.CustomerCode = (++customerCode).ToString("D8");
                    temp.MemberCodingKind = temp.MemberCode == "" ? MemberCodingKind.Automatic : MemberCodingKind.Manual;
                }
                data.TempCustomers.AddRange(temps);
                return temps.Where(t => t.MemberCode == "").Select(t => new LatestNumber { Number = Number(data, t) }).ToArray();
            });
        }

        public IList<TempCustomer> GetTempCustomerList(long historyNumber, int offset, int count)
        {
            return Call(data =>
            {
                List<TempCustomer> temps = data.TempCustomers.Where(t => t.HistoryNumber == historyNumber).OrderBy(t => t.RowNum).ToList();
                MaxCount = temps.Count;
                return ServerStore.Copy(temps.Skip(offset).Take(count).ToList());
            });
        }

        public void ReturnNewCodeNumber(LatestNumber number)
        {
            Call(data => data.ReservedNumbers.Remove(number.Number));
        }

        /// <summary>
        /// Moves the history's temp customers into the shop's customers and answers
        /// {added, total}. Where member codes clash with the shop's customers (or with each other)
        /// nothing is added and the clashing rows are answered instead. A call with a higher
        /// impTimeCount than before numbers the automatic rows afresh first.
        /// </summary>
        public object CustomerImp(long historyNumber, int impTimeCount)
        {
            return Call<object>(data =>
            {
                CustomerImpHistory history = GetHistory(data, historyNumber);
                List<TempCustomer> temps = data.TempCustomers.Where(t => t.HistoryNumber == historyNumber).OrderBy(t => t.RowNum).ToList();
                List<TempCustomer> automatic = temps.Where(t => t.MemberCodingKind.Kind == MemberCodingKind.Automatic.Kind).ToList();
                if (impTimeCount > history.ImpTimeCount)
                {
                    history.ImpTimeCount = impTimeCount;
                    automatic.ForEach(t => data.ReservedNumbers.Remove(ToNumber(t.MemberCode)));
                    automatic.ForEach(t => t.MemberCode = "");
                    automatic.ForEach(t => Number(data, t));
                }

                HashSet<string> taken = new HashSet<string>(data.Customers.Select(c => c.MemberCode));
                List<HashtableList> clashes = new List<HashtableList>();
                foreach (TempCustomer temp in temps.Where(t => !taken.Add(t.MemberCode)))
                {
                    HashtableList clash = new HashtableList();
                    clash.Add("RowNumber", temp.RowNum);
                    clash.Add("MemberCode", temp.MemberCode);
                    clash.Add("NameS", temp.Name.Surname);
                    clash.Add("NameF", temp.Name.Firstname);
                    clash.Add("KanaNameS", temp.KanaName.Surname);
                    clash.Add("KanaNameF", temp.KanaName.Firstname);
                    clash.Add("MemberCodingKind", temp.MemberCodingKind.Kind);
                    clashes.Add(clash);
                }
                if (clashes.Count > 0)
                {
                    return clashes;
                }

                data.Customers.AddRange(temps);
                ReleaseTempCustomers(data, historyNumber);
                return new int[] { temps.Count, data.Customers.Count };
            });
        }

        static CustomerImpHistory GetHistory(ShopData data, long historyNumber)
        {
            CustomerImpHistory history = data.Histories.FirstOrDefault(h => h.HistoryNumber == historyNumber);
            if (history == null)
            {
                throw new ServerException("取込履歴がありません。");
            }
            return history;
        }

        static void ReleaseTempCustomers(ShopData data, long historyNumber)
        {
            foreach (TempCustomer temp in data.TempCustomers.Where(t => t.HistoryNumber == historyNumber && t.MemberCodingKind.Kind == MemberCodingKind.Automatic.Kind))
            {
                data.ReservedNumbers.Remove(ToNumber(temp.MemberCode));
            }
            data.TempCustomers.RemoveAll(t => t.HistoryNumber == historyNumber);
        }

        /// <summary>Gives the customer the next member number above every one in use or reserved, and reserves it.</summary>
        static long Number(ShopData data, TempCustomer temp)
        {
            long number = data.Customers.Concat(data.TempCustomers).Select(c => ToNumber(c.MemberCode)).Concat(data.ReservedNumbers).Max() + 1;
            data.ReservedNumbers.Add(number);
            temp.MemberCode = number.ToString();
            return number;
        }

        static long ToNumber(string code)
        {
            long number;
            return long.TryParse(code, out number) ? number : 0;
        }
    }

    public class BackupRestoreDao : DaoBase
    {
        public static BackupRestoreDao Create()
        {
            return new BackupRestoreDao();
        }

        /// <summary>The shop's signed-in sessions other than this one.</summary>
        public int GetSessionCount()
        {
            return Call(data => ServerStore.Sessions.Count(s => s != ResourceManager.CommunicationController.SessionId));
        }

        /// <summary>Writes the shop's whole data as a backup file.</summary>
        public BackupInfo BackupDownload(string fileName)
        {
            return Call(data =>
            {
                BackupHeader header = new BackupHeader { Id = "CLOUD", Kind = "BAK", ShopCode = data.Shop.Code };
                using (MemoryStream stream = new MemoryStream())
                {
                    new XmlSerializer(typeof(ShopData)).Serialize(stream, data);
                    CryptoUtil.EncryptFile(fileName, header.GetBytes(), stream.ToArray());
                }
                return new BackupInfo { FileName = fileName };
            });
        }

        /// <summary>Tells the server the backup has been taken; nothing is kept for it in process.</summary>
        public void BackupUserDispose(BackupInfo info)
        {
            Call(data => info);
        }

        /// <summary>
        /// Replaces the shop's data with the backup file's. The checksum is the MD5 of the file
        /// read as Shift_JIS text, as the tool computes it. Other sessions of the shop are ended.
        /// </summary>
        public void RestoreUpload(string fileName, string fileKey, string md5)
        {
            Call(data =>
            {
                string text = File.ReadAllText(fileName, EncodingKind.ShiftJIS.GetEncoding());
                if (CryptoUtil.GetMD5Hash(text) != md5)
                {
                    throw new ServerException("復元ファイルの送信に失敗しました。（チェックサムの不一致）");
                }
                BackupHeader header = new BackupHeader();
                ShopData restored;
                try
                {
                    header.SetHesder(CryptoUtil.DecryptFileHeader(fileName));
                    restored = (ShopData)new XmlSerializer(typeof(ShopData)).Deserialize(new MemoryStream(CryptoUtil.DecryptFileData(fileName)));
                }
                catch (Exception e) when (e is System.Security.Cryptography.CryptographicException || e is InvalidOperationException)
                {
                    throw new ServerException("復元ファイルの形式が不正です。");
                }
                if (header.Id != "CLOUD" || header.Kind != "BAK" || header.ShopCode != data.Shop.Code || restored.Shop.Code != data.Shop.Code)
                {
                    throw new ServerException("この店舗の復元ファイルではありません。");
                }
                ServerStore.Data = restored;
                ServerStore.Sessions.RemoveAll(s => s != ResourceManager.CommunicationController.SessionId);
                return restored;
            });
        }
    }
}
