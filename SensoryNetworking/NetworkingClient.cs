/*
 * Wraps a WebSocket connection that carries protobuf-serialized Packet objects and turns the
 * socket's callbacks into its own public events. Connect opens the socket asynchronously. When the
 * open callback fires, an idle timer is created and armed, and each SendPacket pushes that timer
 * back again. When the timer fires, it re-arms itself unless SetIdleState(true) has been called,
 * in which case it closes the connection. Incoming binary frames are deserialized into a Packet
 * and raised through OnPacketReceived, and certain close codes are mapped to version and
 * connection-failure events before the general disconnect event.
 */
using System;
using System.IO;
using System.Threading;
using WebSocketSharp;
using ProtoBuf;

namespace SensoryNetworking
{
    public class NetworkingClient : IDisposable
    {
        #region EventHandlers
        public EventHandler OnConnectedEvent;
        public EventHandler OnDisconnectedEvent;
        public EventHandler<MessageEventArgs> OnLogErrorEvent;
        public EventHandler<MessageEventArgs> OnLogInfoEvent;
        public EventHandler<MessageEventArgs> OnLogWarningEvent;
        public EventHandler<Packet> OnPacketReceived;

        public EventHandler OnInvalidVersion;
        public EventHandler OnFailedToConnect;
        #endregion

        #region member variables
        WebSocket webSocketClient = null;

        Timer idleTimer = null;
        /// <summary>
        /// Seconds before the idle timer fires. The constructor overwrites the default of 100 with
        /// its idleTimeout argument, and ExtendIdleTimeout converts the value to milliseconds, so
        /// 100 becomes 100000.
        /// </summary>
        int idleTimeoutSeconds = 100;
        /// <summary>
        /// Read only when the timer fires. While it is false the timer just re-arms, so the
        /// connection stays open however long it goes without traffic.
        /// </summary>
        bool isIdle = false;
        #endregion

        #region Public methods
        public NetworkingClient(string host, int idleTimeout)
        {
            webSocketClient = new WebSocket(host);
            webSocketClient.OnOpen += OnConnected;
            webSocketClient.OnMessage += OnMessageRecieved;
            webSocketClient.OnError += OnError;
            webSocketClient.OnClose += OnDisconnected;

            idleTimeoutSeconds = idleTimeout;
        }

        public void Dispose()
        {
            if (idleTimer != null) idleTimer.Dispose();
            ((IDisposable)webSocketClient).Dispose();
        }

        public void Connect()
        {
            if (webSocketClient.IsAlive)
            {
                OnLogWarningEvent(this, new MessageEventArgs { Message = "Attempted Connect: Already Connected" });
                return;
            }

            // Returns at once. OnConnected runs later from the socket's open callback, and the
            // idle timer starts there.
            webSocketClient.ConnectAsync();
        }

        public void SetIdleState(bool idle)
        {
            isIdle = idle;
        }

        public void SendPacket(Packet data)
        {
            var buffer = new MemoryStream();
            
            Serializer.Serialize(buffer, data);

            var msg = buffer.ToArray();

            Console.WriteLine("Sending Packet: {0}", data.packetType.ToString());

            // The send is asynchronous. The callback receives whether the send completed, and only
            // a failure produces a warning event.
            webSocketClient.SendAsync(msg,
                     result =>
                     {
                         if (!result)
                         {
                             OnLogWarningEvent(this, new MessageEventArgs { Message = "Failed to send message: " + data.packetType.ToString() });
                         }
                     });

            // Each send restarts the idle countdown from the full timeout.
            ExtendIdleTimeout();
        }

        public void Disconnect()
        {
            if(webSocketClient == null || !webSocketClient.IsAlive)
            {
                OnLogWarningEvent(this, new MessageEventArgs { Message = "Attempted Disconnect: Not Connected" });
                return;
            }

            webSocketClient.CloseAsync();
        }
        #endregion

        #region Private methods

        private void ExtendIdleTimeout()
        {
            // There's a chance the client will have disconnected but the idle timer hasn't run yet, so we want to just quietly fail in that instance.
            if (idleTimer == null) return;

            var timeoutSpan = new System.TimeSpan(0, 0, idleTimeoutSeconds);
            int timeoutMS = (int)timeoutSpan.TotalMilliseconds;

            // Passing Timeout.Infinite as the period makes the timer fire once, so each firing has
            // to re-arm it through this method.
            idleTimer.Change(timeoutMS, Timeout.Infinite);
        }

        private void OnConnected(object sender, EventArgs e)
        {
            // The idle timer starts here so it coincides with when the connection is valid
            idleTimer = new Timer(OnIdleTimeout);
            ExtendIdleTimeout();

            OnConnectedEvent(sender, e);
        }

        private void OnIdleTimeout(object state)
        {
            if (isIdle == false)
            {
                ExtendIdleTimeout();
                return;
            }

            Disconnect();
        }

        private void OnMessageRecieved(object sender, WebSocketSharp.MessageEventArgs e)
        {
            if (e.IsBinary)
            {
                // RawData holds the whole binary frame, which is read as a single Packet.
                var buffer = new MemoryStream(e.RawData);
                var receivedPacket = Serializer.Deserialize<Packet>(buffer);

                OnLogInfoEvent(this, new MessageEventArgs { Message = "Message Received: " + receivedPacket.packetType.ToString() });

                OnPacketReceived(this, receivedPacket);
            }
            else
            {
                OnLogWarningEvent(this, new MessageEventArgs { Message = "Unhandled Message Type Received" });
            }
        }

        private void OnDisconnected(object sender, CloseEventArgs e)
        {
            // Close Codes clarify events
            switch (e.Code)
            {
                // Only UnsupportedData and ProtocolError raise a specific event. Any other code,
                // including a normal close, skips the switch, and OnDisconnectedEvent is raised
                // after the switch in every case.
                case (ushort)CloseStatusCode.UnsupportedData:
                    OnInvalidVersion(sender, e);
                    break;

                case (ushort)CloseStatusCode.ProtocolError:
                    OnFailedToConnect(sender, e);
                    break;
            }

            OnDisconnectedEvent(sender, e);
        }

        private void OnError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            // Simple Event wrapping
            OnLogErrorEvent(sender, new MessageEventArgs { Message = e.Message });
        }
        #endregion
    }
}
