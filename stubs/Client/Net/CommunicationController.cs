// Stand-in for the maker's connection to the product's server (Cloud.DaldeLor.Client.Net): the
// server is the in-process store of stubs/Server; each call still moves the status through
// Send, Receive and Connected so the tray icon follows it.
using System;
using Cloud.DaldeLor.Server;

namespace Cloud.DaldeLor.Client.Net
{
    public enum CommunicationStatus
    {
        Unconnected,
        Connected,
        Send,
        Receive,
    }

    public class CommunicationController
    {
        string sessionId;

        public event EventHandler CommunicationStatusChange;

        public CommunicationStatus Status { get; private set; } = CommunicationStatus.Unconnected;

        /// <summary>The server's clock at the last exchange.</summary>
        public DateTime LastServerDateTime { get; private set; }

        internal string SessionId
        {
            get { return sessionId; }
        }

        /// <summary>Signs in with the shop's code and password; false when the server refuses them.</summary>
        public bool Login(string shopCode, string password)
        {
            return Exchange(false, data =>
            {
                if (data.Shop.Code != shopCode || data.Password != password)
                {
                    return false;
                }
                sessionId = Guid.NewGuid().ToString("N");
                ServerStore.Sessions.Add(sessionId);
                return true;
            });
        }

        public void Logout()
        {
            Disconnect();
        }

        public void Disconnect()
        {
            lock (ServerStore.Sync)
            {
                ServerStore.Sessions.Remove(sessionId);
            }
            sessionId = null;
            SetStatus(CommunicationStatus.Unconnected);
        }

        /// <summary>One exchange with the server; a ServerException when there is no signed-in session.</summary>
        internal T Exchange<T>(Func<ShopData, T> work)
        {
            return Exchange(true, work);
        }

        T Exchange<T>(bool needsSession, Func<ShopData, T> work)
        {
            SetStatus(CommunicationStatus.Send);
            try
            {
                lock (ServerStore.Sync)
                {
                    SetStatus(CommunicationStatus.Receive);
                    LastServerDateTime = DateTime.Now;
                    if (needsSession && !ServerStore.Sessions.Contains(sessionId))
                    {
                        throw new ServerException("サーバーに接続されていません。\r\n再度、ログインし直してください。");
                    }
                    return work(ServerStore.Data);
                }
            }
            finally
            {
                SetStatus(sessionId != null && ServerStore.Sessions.Contains(sessionId) ? CommunicationStatus.Connected : CommunicationStatus.Unconnected);
            }
        }

        void SetStatus(CommunicationStatus status)
        {
            Status = status;
            CommunicationStatusChange?.Invoke(this, EventArgs.Empty);
        }
    }
}
