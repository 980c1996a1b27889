// Stand-in for the product's server: one shop's data held in process, seeded from
// ServerSeed.xml (embedded beside this file). The DAOs of Client.Data.DAO do the server's work on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Cloud.DaldeLor.Client.Data.DTO;

namespace Cloud.DaldeLor.Server
{
    /// <summary>Everything the server holds for the shop; a backup carries all of it.</summary>
    public class ShopData
    {
        public Shop Shop;
        /// <summary>The shop's sign-in password.</summary>
        public string Password;
        public List<User> Users = new List<User>();
        public List<TempCustomer> Customers = new List<TempCustomer>();
        public List<CustomerImpHistory> Histories = new List<CustomerImpHistory>();
        public List<TempCustomer> TempCustomers = new List<TempCustomer>();
        /// <summary>Member numbers handed out for an import and not yet used or given back.</summary>
        public List<long> ReservedNumbers = new List<long>();
    }

    /// <summary>An error the server answers with; its message is meant for the user.</summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message)
        {
        }
    }

    public static class ServerStore
    {
        internal static readonly object Sync = new object();
        internal static ShopData Data = Seed();
        internal static readonly List<string> Sessions = new List<string>();
        /// <summary>Options the shop has paid for: none, as the billing stand-in answers unpaid.</summary>
        internal static readonly List<string> PaidOptions = new List<string>();

        /// <summary>Marks an option paid. For tests only: nothing in the tool calls it.</summary>
        public static void MarkOptionPaid(string optionCode)
        {
            lock (Sync)
            {
                PaidOptions.Add(optionCode);
            }
        }

        /// <summary>Back to the seeded shop, with no sessions and nothing paid.</summary>
        public static void Reset()
        {
            lock (Sync)
            {
                Data = Seed();
                Sessions.Clear();
                PaidOptions.Clear();
            }
        }

        static ShopData Seed()
        {
            using (Stream stream = typeof(ServerStore).Assembly.GetManifestResourceStream("Cloud.DaldeLor.Server.ServerSeed.xml"))
            {
                return (ShopData)new XmlSerializer(typeof(ShopData)).Deserialize(stream);
            }
        }

        /// <summary>A deep copy, so that client and server never share an object.</summary>
        internal static T Copy<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.Serialize(stream, value);
                stream.Position = 0;
                return (T)serializer.Deserialize(stream);
            }
        }
    }
}
