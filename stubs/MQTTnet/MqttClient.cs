// Stands in for the MQTTnet 2.x client library (NuGet serves only MQTTnet 5.x, which targets net8 only).
// This is a small MQTT 3.1.1 client written for this project: plain TCP, publish only, QoS 0/1/2,
// clean session, keep-alive 15 s with PINGREQ sent every 7.5 s.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Core;
using MQTTnet.Core.Client;
using MQTTnet.Core.Protocol;

namespace MQTTnet
{
    public class MqttClientFactory
    {
        public MqttClient CreateMqttClient(MqttClientOptions options)
        {
            if (options == null) throw new ArgumentNullException("options");
            return new MqttClient(options);
        }
    }
}

namespace MQTTnet.Core.Client
{
    /// <summary>
    /// Only server, port and client id can be set. The MQTTnet options also carry credentials, TLS
    /// and session and keep-alive settings, so this CONNECT never sends a user name or password and
    /// those choices cannot be changed.
    /// </summary>
    public class MqttClientOptions
    {
        public string Server { get; set; }
        public int Port { get; set; } = 1883;
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
    }

    public class MqttClient
    {
        /// <summary>
        /// This is a constant here, whereas MQTTnet takes the keep-alive period from the client
        /// options.
        /// </summary>
        const int KeepAliveSeconds = 15;   // sent in CONNECT; PINGREQ goes out every KeepAliveSeconds / 2
        const int TimeoutMs = 10000;       // TCP connect, CONNACK wait and socket send timeout

        sealed class Pending
        {
            public readonly TaskCompletionSource<bool> Tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            public bool ExactlyOnce;
        }

        readonly MqttClientOptions _options;
        readonly object _sync = new object();       // guards connection state, packet ids and pending publishes
        readonly object _writeLock = new object();  // serializes whole packets on the socket
        readonly Dictionary<ushort, Pending> _pending = new Dictionary<ushort, Pending>();
        TcpClient _tcp;
        NetworkStream _stream;
        Timer _pingTimer;
        ushort _lastPacketId;
        int _lastReceived;                          // Environment.TickCount of the last packet from the broker
        volatile bool _connected;

        internal MqttClient(MqttClientOptions options)
        {
            _options = options;
        }

        public bool IsConnected
        {
            get { return _connected; }
        }

        public async Task ConnectAsync()
        {
            if (_connected) throw new InvalidOperationException("The MQTT client is already connected.");
            var tcp = new TcpClient();
            try
            {
                tcp.NoDelay = true;
                tcp.SendTimeout = TimeoutMs;
                Task connect = tcp.ConnectAsync(_options.Server, _options.Port);
                if (await Task.WhenAny(connect, Task.Delay(TimeoutMs)).ConfigureAwait(false) != connect)
                    throw new TimeoutException("Timed out connecting to " + _options.Server + ":" + _options.Port + ".");
                await connect.ConfigureAwait(false);

                NetworkStream stream = tcp.GetStream();
                byte[] packet = BuildConnect(_options.ClientId ?? "");
                stream.Write(packet, 0, packet.Length);

                Task<byte[]> ack = Task.Run(() => ReadExact(stream, 4));
                if (await Task.WhenAny(ack, Task.Delay(TimeoutMs)).ConfigureAwait(false) != ack)
                    throw new TimeoutException("Timed out waiting for CONNACK.");
                byte[] connack = await ack.ConfigureAwait(false);
                if (connack[0] != 0x20 || connack[1] != 2)
                    throw new IOException("Unexpected reply to CONNECT (expected CONNACK).");
                if (connack[3] != 0)
                    throw new InvalidOperationException("MQTT connection refused: " + RefusalReason(connack[3]) + " (return code " + connack[3] + ").");

                lock (_sync)
                {
                    _tcp = tcp;
                    _stream = stream;
                    _lastReceived = Environment.TickCount;
                    _connected = true;
                    _pingTimer = new Timer(OnPingTimer, stream, KeepAliveSeconds * 500, KeepAliveSeconds * 500);
                }
                var reader = new Thread(() => ReadLoop(stream)) { IsBackground = true, Name = "MQTT reader" };
                reader.Start();
            }
            catch
            {
                tcp.Close();
                throw;
            }
        }

        // Never throws on the calling thread: failures (not connected, bad topic, socket error) fault the task.
        public Task PublishAsync(MqttApplicationMessage message)
        {
            try
            {
                if (message == null) throw new ArgumentNullException("message");
                if (string.IsNullOrEmpty(message.Topic) || message.Topic.IndexOfAny(new[] { '+', '#' }) >= 0)
                    throw new ArgumentException("Invalid topic for PUBLISH: '" + message.Topic + "'.");
                int qos = (int)message.QualityOfServiceLevel;
                if (qos < 0 || qos > 2) throw new ArgumentOutOfRangeException("message", "Invalid QoS level.");
                byte[] topic = Encoding.UTF8.GetBytes(message.Topic);
                if (topic.Length > 65535) throw new ArgumentException("Topic is too long.");
                byte[] payload = message.Payload ?? new byte[0];

                NetworkStream stream;
                ushort id = 0;
                Pending pending = null;
                lock (_sync)
                {
                    if (!_connected || _stream == null)
                        throw new InvalidOperationException("The MQTT client is not connected.");
                    stream = _stream;
                    if (qos > 0)
                    {
                        id = NextPacketId();
                        pending = new Pending { ExactlyOnce = qos == 2 };
                        _pending[id] = pending;   // registered before sending: the ack may arrive before Write returns
                    }
                }

                int remaining = 2 + topic.Length + (qos > 0 ? 2 : 0) + payload.Length;
                byte[] packet = new byte[1 + LengthSize(remaining) + remaining];
                packet[0] = (byte)(0x30 | (qos << 1) | (message.Retain ? 1 : 0));
                int pos = WriteLength(packet, 1, remaining);
                packet[pos++] = (byte)(topic.Length >> 8);
                packet[pos++] = (byte)topic.Length;
                Buffer.BlockCopy(topic, 0, packet, pos, topic.Length);
                pos += topic.Length;
                if (qos > 0)
                {
                    packet[pos++] = (byte)(id >> 8);
                    packet[pos++] = (byte)id;
                }
                Buffer.BlockCopy(payload, 0, packet, pos, payload.Length);

                try
                {
                    Send(stream, packet);
                }
                catch (Exception ex)
                {
                    Drop(stream, ex);  // faults every pending publish, this one included
                    throw;
                }
                return pending == null ? Task.CompletedTask : pending.Tcs.Task;
            }
            catch (Exception ex)
            {
                return Task.FromException(ex);
            }
        }

        // Sends DISCONNECT and closes the socket; publishes still waiting for their acks are faulted.
        public Task DisconnectAsync()
        {
            NetworkStream stream;
            lock (_sync) stream = _stream;
            if (stream != null)
            {
                try { Send(stream, new byte[] { 0xE0, 0x00 }); } catch { }
                Drop(stream, new InvalidOperationException("The MQTT client was disconnected before the publish handshake completed."));
            }
            return Task.CompletedTask;
        }

        void ReadLoop(NetworkStream stream)
        {
            try
            {
                while (true)
                {
                    int header = stream.ReadByte();
                    if (header < 0) throw new IOException("The broker closed the connection.");
                    int length = ReadLength(stream);
                    byte[] body = ReadExact(stream, length);
                    _lastReceived = Environment.TickCount;
                    int type = header >> 4;
                    // A PUBLISH from the broker is read and dropped without raising any event. The
                    // MQTTnet client hands each received application message to the application
                    // through an event once topics are subscribed.
                    if ((type == 4 || type == 5 || type == 7) && length >= 2)   // PUBACK, PUBREC, PUBCOMP
                        OnAck(stream, type, (ushort)((body[0] << 8) | body[1]));
                    // PINGRESP only refreshes _lastReceived; nothing else is expected (no subscriptions).
                }
            }
            catch (Exception ex)
            {
                Drop(stream, ex);
            }
        }

        void OnAck(NetworkStream stream, int type, ushort id)
        {
            Pending p;
            lock (_sync) _pending.TryGetValue(id, out p);
            if (type == 5)   // PUBREC: answer with PUBREL, then wait for PUBCOMP
            {
                Send(stream, new byte[] { 0x62, 0x02, (byte)(id >> 8), (byte)id });
                return;
            }
            if (p == null || p.ExactlyOnce != (type == 7)) return;
            lock (_sync) _pending.Remove(id);
            p.Tcs.TrySetResult(true);
        }

        void OnPingTimer(object state)
        {
            var stream = (NetworkStream)state;
            try
            {
                if (unchecked(Environment.TickCount - _lastReceived) > KeepAliveSeconds * 1500)
                    throw new TimeoutException("No reply from the MQTT broker within the keep-alive period.");
                Send(stream, new byte[] { 0xC0, 0x00 });
            }
            catch (Exception ex)
            {
                Drop(stream, ex);
            }
        }

        // Tears down the connection that owns this stream (no-op if it is already gone) and faults pending publishes.
        void Drop(NetworkStream stream, Exception reason)
        {
            TcpClient tcp;
            List<Pending> failed;
            lock (_sync)
            {
                if (_stream != stream || stream == null) return;
                _connected = false;
                _stream = null;
                tcp = _tcp;
                _tcp = null;
                if (_pingTimer != null) _pingTimer.Dispose();
                _pingTimer = null;
                failed = new List<Pending>(_pending.Values);
                _pending.Clear();
            }
            try { tcp.Client.Shutdown(SocketShutdown.Send); } catch { }
            tcp.Close();
            foreach (var p in failed) p.Tcs.TrySetException(reason);
        }

        void Send(NetworkStream stream, byte[] packet)
        {
            lock (_writeLock) stream.Write(packet, 0, packet.Length);
        }

        ushort NextPacketId()   // called under _sync
        {
            for (int i = 0; i < 65535; i++)
            {
                _lastPacketId = (ushort)(_lastPacketId == 65535 ? 1 : _lastPacketId + 1);
                if (!_pending.ContainsKey(_lastPacketId)) return _lastPacketId;
            }
            throw new InvalidOperationException("No free MQTT packet identifier.");
        }

        static byte[] BuildConnect(string clientId)
        {
            byte[] id = Encoding.UTF8.GetBytes(clientId);
            int remaining = 10 + 2 + id.Length;
            byte[] packet = new byte[1 + LengthSize(remaining) + remaining];
            packet[0] = 0x10;
            int pos = WriteLength(packet, 1, remaining);
            byte[] variable = { 0, 4, (byte)'M', (byte)'Q', (byte)'T', (byte)'T', 4, 0x02, 0, KeepAliveSeconds };
            Buffer.BlockCopy(variable, 0, packet, pos, variable.Length);   // protocol level 4, clean session
            pos += variable.Length;
            packet[pos++] = (byte)(id.Length >> 8);
            packet[pos++] = (byte)id.Length;
            Buffer.BlockCopy(id, 0, packet, pos, id.Length);
            return packet;
        }

        static string RefusalReason(byte code)
        {
            switch (code)
            {
                case 1: return "unacceptable protocol version";
                case 2: return "identifier rejected";
                case 3: return "server unavailable";
                case 4: return "bad user name or password";
                case 5: return "not authorized";
                default: return "unknown reason";
            }
        }

        static int LengthSize(int length)
        {
            if (length > 268435455) throw new ArgumentException("MQTT packet too large.");
            return length < 128 ? 1 : length < 16384 ? 2 : length < 2097152 ? 3 : 4;
        }

        static int WriteLength(byte[] buffer, int pos, int length)
        {
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                if (length > 0) digit |= 0x80;
                buffer[pos++] = digit;
            } while (length > 0);
            return pos;
        }

        static int ReadLength(Stream stream)
        {
            int value = 0, multiplier = 1;
            for (int i = 0; i < 4; i++)
            {
                int b = stream.ReadByte();
                if (b < 0) throw new IOException("The broker closed the connection.");
                value += (b & 0x7F) * multiplier;
                if ((b & 0x80) == 0) return value;
                multiplier *= 128;
            }
            throw new IOException("Malformed remaining length from the broker.");
        }

        static byte[] ReadExact(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) throw new IOException("The broker closed the connection.");
                read += n;
            }
            return buffer;
        }
    }
}
