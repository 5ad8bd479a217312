// Stand-in for websocket-sharp's WebSocketSharp.WebSocket, compiled into part 056 beside its own WebSocketSharp files
// (whose ErrorEventArgs, WebSocketState and frame enums it uses): a WebSocket client (RFC 6455) for ws:// addresses
// that opens the connection, sends text messages, raises OnMessage for each message received, answers pings and closes.
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace WebSocketSharp
{
  public class WebSocket
  {
    private const string AcceptGuid = "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";

    private readonly Uri                   _uri;
    private readonly object                _sendSync = new object ();
    private readonly RandomNumberGenerator _random = RandomNumberGenerator.Create ();
    private readonly ManualResetEvent      _finished = new ManualResetEvent (false);
    private TcpClient                      _client;
    private Stream                         _stream;
    private volatile WebSocketState        _readyState = WebSocketState.Connecting;
    private int                            _closed;

    public WebSocket (string url)
    {
      _uri = new Uri (url);
    }

    public event EventHandler                  OnOpen;
    public event EventHandler<MessageEventArgs> OnMessage;
    public event EventHandler<ErrorEventArgs>   OnError;
    public event EventHandler<CloseEventArgs>   OnClose;

    public bool IsAlive {
      get {
        return _readyState == WebSocketState.Open;
      }
    }

    public void Connect ()
    {
      if (_readyState != WebSocketState.Connecting)
        return;

      try {
        if (_uri.Scheme != "ws")
          throw new NotSupportedException ("Only ws:// addresses can be opened: " + _uri);

        _client = new TcpClient ();
        _client.Connect (_uri.Host, _uri.Port > 0 ? _uri.Port : 80);
        _stream = _client.GetStream ();
        handshake ();
      }
      catch (Exception ex) {
        error ("An error has occurred in connecting.", ex);
        finish ();
        return;
      }

      _readyState = WebSocketState.Open;
      if (OnOpen != null)
        OnOpen (this, EventArgs.Empty);

      new Thread (receive) { IsBackground = true }.Start ();
    }

    public void Send (string data)
    {
      if (_readyState != WebSocketState.Open) {
        error ("The connection is not open.", null);
        return;
      }

      try {
        sendFrame (Opcode.Text, Encoding.UTF8.GetBytes (data));
      }
      catch (Exception ex) {
        error ("An error has occurred in sending.", ex);
        finish ();
      }
    }

    // Sends a normal close (1000) and waits a second for the server's answer before dropping the connection.
    public void Close ()
    {
      if (_readyState != WebSocketState.Open)
        return;

      _readyState = WebSocketState.Closing;
      try {
        sendFrame (Opcode.Close, new byte[] { 0x03, 0xe8 });
      }
      catch (Exception) {
      }

      if (!_finished.WaitOne (1000))
        finish ();
    }

    private void handshake ()
    {
      var keyBytes = new byte[16];
      _random.GetBytes (keyBytes);
      var key = Convert.ToBase64String (keyBytes);
      var request = "GET " + _uri.PathAndQuery + " HTTP/1.1\r\n"
                    + "Host: " + _uri.Authority + "\r\n"
                    + "Upgrade: websocket\r\n"
                    + "Connection: Upgrade\r\n"
                    + "Sec-WebSocket-Key: " + key + "\r\n"
                    + "Sec-WebSocket-Version: 13\r\n\r\n";
      var bytes = Encoding.ASCII.GetBytes (request);
      _stream.Write (bytes, 0, bytes.Length);

      var lines = readHead ().Split (new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
      var status = lines[0].Split (' ');
      if (status.Length < 2 || status[1] != "101")
        throw new IOException ("The server did not accept the WebSocket connection: " + lines[0]);

      string accept;
      using (var sha1 = SHA1.Create ())
        accept = Convert.ToBase64String (sha1.ComputeHash (Encoding.ASCII.GetBytes (key + AcceptGuid)));

      foreach (var line in lines) {
        var colon = line.IndexOf (':');
        if (colon > 0
            && line.Substring (0, colon).Trim ().Equals ("Sec-WebSocket-Accept", StringComparison.OrdinalIgnoreCase)
            && line.Substring (colon + 1).Trim () == accept)
          return;
      }

      throw new IOException ("The server answered with a wrong Sec-WebSocket-Accept.");
    }

    // The response head, up to the empty line that ends it.
    private string readHead ()
    {
      var head = new StringBuilder ();
      while (!head.ToString ().EndsWith ("\r\n\r\n"))
        head.Append ((char) readByte ());

      return head.ToString ();
    }

    private void receive ()
    {
      var message = new MemoryStream ();
      try {
        while (true) {
          var first = readByte ();
          var second = readByte ();
          var fin = (Fin) (first >> 7);
          var opcode = (Opcode) (first & 0x0f);
          var mask = (Mask) (second >> 7);
          long length = second & 0x7f;
          if (length == 126)
            length = toLength (readBytes (2));
          else if (length == 127)
            length = toLength (readBytes (8));

          var key = mask == Mask.On ? readBytes (4) : null;
          var payload = readBytes ((int) length);
          if (key != null)
            for (var i = 0; i < payload.Length; i++)
              payload[i] ^= key[i % 4];

          if (opcode == Opcode.Close) {
            if (_readyState == WebSocketState.Open) {
              _readyState = WebSocketState.Closing;
              sendFrame (Opcode.Close, payload);
            }

            finish ();
            return;
          }

          if (opcode == Opcode.Ping) {
            sendFrame (Opcode.Pong, payload);
            continue;
          }

          if (opcode == Opcode.Pong)
            continue;

          message.Write (payload, 0, payload.Length);
          if (fin == Fin.Final) {
            var data = Encoding.UTF8.GetString (message.ToArray ());
            message.SetLength (0);
            if (OnMessage != null)
              OnMessage (this, new MessageEventArgs (data));
          }
        }
      }
      catch (Exception ex) {
        if (_readyState == WebSocketState.Open)
          error ("An error has occurred in receiving.", ex);

        finish ();
      }
    }

    private static long toLength (byte[] bigEndian)
    {
      long length = 0;
      foreach (var b in bigEndian)
        length = (length << 8) | b;

      return length;
    }

    private int readByte ()
    {
      var b = _stream.ReadByte ();
      if (b < 0)
        throw new EndOfStreamException ("The connection has been closed by the server.");

      return b;
    }

    private byte[] readBytes (int count)
    {
      var bytes = new byte[count];
      var read = 0;
      while (read < count) {
        var n = _stream.Read (bytes, read, count - read);
        if (n <= 0)
          throw new EndOfStreamException ("The connection has been closed by the server.");

        read += n;
      }

      return bytes;
    }

    // A client frame is always final and masked.
    private void sendFrame (Opcode opcode, byte[] payload)
    {
      var frame = new MemoryStream ();
      frame.WriteByte ((byte) (((int) Fin.Final << 7) | ((int) Rsv.Off << 6) | ((int) Rsv.Off << 5) | ((int) Rsv.Off << 4) | (int) opcode));
      var mask = (int) Mask.On << 7;
      if (payload.Length < 126) {
        frame.WriteByte ((byte) (mask | payload.Length));
      }
      else if (payload.Length <= ushort.MaxValue) {
        frame.WriteByte ((byte) (mask | 126));
        frame.WriteByte ((byte) (payload.Length >> 8));
        frame.WriteByte ((byte) payload.Length);
      }
      else {
        frame.WriteByte ((byte) (mask | 127));
        for (var i = 7; i >= 0; i--)
          frame.WriteByte ((byte) ((long) payload.Length >> (8 * i)));
      }

      var key = new byte[4];
      _random.GetBytes (key);
      frame.Write (key, 0, key.Length);
      for (var i = 0; i < payload.Length; i++)
        frame.WriteByte ((byte) (payload[i] ^ key[i % 4]));

      lock (_sendSync)
        _stream.Write (frame.GetBuffer (), 0, (int) frame.Length);
    }

    private void error (string message, Exception exception)
    {
      if (OnError != null)
        OnError (this, new ErrorEventArgs (message, exception));
    }

    // Drops the connection and raises OnClose, once.
    private void finish ()
    {
      if (Interlocked.Exchange (ref _closed, 1) != 0)
        return;

      _readyState = WebSocketState.Closed;
      if (_client != null)
        _client.Close ();

      _finished.Set ();
      if (OnClose != null)
        OnClose (this, new CloseEventArgs ());
    }
  }
}
