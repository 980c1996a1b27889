// Stand-in for the maker's resource manager (Cloud.DaldeLor.Client.Sys): the tool's shared state
// and its settings files, each read from beside the program where there is one.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Cloud.DaldeLor.Client.Data.DTO;
using Cloud.DaldeLor.Client.Net;

namespace Cloud.DaldeLor.Client.Sys
{
    public static class ResourceManager
    {
        const string UserConfigFile = "UserConfig.xml";

        public static Assembly MainAssembly { get; set; }

        public static Version Version
        {
            get { return (MainAssembly ?? Assembly.GetEntryAssembly() ?? typeof(ResourceManager).Assembly).GetName().Version; }
        }

        public static CommunicationController CommunicationController { get; set; } = new CommunicationController();
        public static Shop Shop { get; set; }
        public static User CurrentUser { get; set; }
        public static Option Option { get; set; } = new Option();
        public static ClientConfig ClientConfig { get; set; } = new ClientConfig();
        public static ReceiptConfig ReceiptConfig { get; set; } = new ReceiptConfig();
        public static global::Cloud.DaldeLor.Client.Sys.ToolConfig.ToolConfig ToolConfig { get; set; } = new global::Cloud.DaldeLor.Client.Sys.ToolConfig.ToolConfig();
        public static UserConfig UserConfig { get; set; } = new UserConfig();

        public static void LoadClientConfig()
        {
            ClientConfig = Load<ClientConfig>("ClientConfig.xml");
        }

        public static void LoadClientConfigs()
        {
            UserConfig = Load<UserConfig>(UserConfigFile);
        }

        public static void LoadToolConfig()
        {
            ToolConfig = Load<global::Cloud.DaldeLor.Client.Sys.ToolConfig.ToolConfig>("ToolConfig.xml");
        }

        public static void LoadReceiptConfig()
        {
            ReceiptConfig = Load<ReceiptConfig>("ReceiptConfig.xml");
        }

        public static void SaveUserConfig()
        {
            using (FileStream stream = File.Create(Path.Combine(Application.StartupPath, UserConfigFile)))
            {
                new XmlSerializer(typeof(UserConfig)).Serialize(stream, UserConfig);
            }
        }

        static T Load<T>(string fileName) where T : new()
        {
            string path = Path.Combine(Application.StartupPath, fileName);
            if (!File.Exists(path))
            {
                return new T();
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }

    /// <summary>購入済みオプション</summary>
    public class Option
    {
        readonly ICollection<string> paidOptions;

        public Option() : this(new string[0])
        {
        }

        public Option(ICollection<string> paidOptions)
        {
            this.paidOptions = paidOptions;
        }

        /// <summary>データ出力（復元）オプション</summary>
        public bool IsExportAvailable()
        {
            return paidOptions.Contains("EXP");
        }
    }

    /// <summary>Client settings the tool itself does not read (ClientConfig.xml).</summary>
    public class ClientConfig
    {
    }

    /// <summary>Receipt settings the tool itself does not read (ReceiptConfig.xml).</summary>
    public class ReceiptConfig
    {
    }

    /// <summary>利用者ごとの設定 (UserConfig.xml)</summary>
    public class UserConfig
    {
        public _Backup Backup = new _Backup();
        public List<FormSize> FormSizes = new List<FormSize>();

        public class _Backup
        {
            public string BackupFolder = Application.StartupPath + "\\backup";
        }

        public class FormSize
        {
            public string Name;
            public int Width;
            public int Height;
        }
    }
}
