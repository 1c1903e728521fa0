// Stand-in for Microsoft SQL Server, which cannot be had here (SITE.md section 4): a small TDS 7.4 server
// for the managed System.Data.SqlClient of Mono. It accepts any login, runs the T-SQL that the site sends on
// a SQLite file (through Microsoft.Data.Sqlite, see TSql.cs) and answers in TDS. No TLS, no MARS.
// Usage: SqlServer <port> <sqlite db file> <script hy.sql>   (the script runs once, when the file is new)
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
	static class Program
	{
		static void Main(string[] args)
		{
			if (args.Length < 3)
			{
				Console.Error.WriteLine("usage: SqlServer <port> <sqlite db file> <script.sql>");
				Environment.Exit(2);
			}
			var db = new TSql(args[1], args[2]);
			var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("SqlServer stand-in listening on port " + args[0]);
			while (true)
			{
				var client = listener.AcceptTcpClient();
				new Thread(() => new Session(client, db).Run()) { IsBackground = true }.Start();
			}
		}
	}

	// One client connection: reads TDS messages, answers each with one tabular result message.
	class Session
	{
		readonly TcpClient client;
		readonly NetworkStream net;
		readonly TSql db;
		int packetSize = 4096;

		public Session(TcpClient c, TSql d)
		{
			client = c;
			net = c.GetStream();
			db = d;
		}

		public void Run()
		{
			try
			{
				using (client)
					while (true)
					{
						byte[] msg = Receive(out byte type);
						if (msg == null)
							return;
						var w = new Tokens();
						switch (type)
						{
							case 0x12: PreLogin(w); break;
							case 0x10: Login(msg, w); break;
							case 0x01: Batch(msg, w); break;
							case 0x03: Rpc(msg, w); break;
							case 0x06: w.Done(0xFD, 0x20, 0, 0); break;	// ATTENTION: acknowledge
							default: w.Error("unsupported TDS message type " + type); w.Done(0xFD, 2, 0, 0); break;
						}
						Send(w.ToArray());
					}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine("connection dropped: " + e.Message);
			}
		}

		byte[] Receive(out byte type)
		{
			var ms = new MemoryStream();
			var h = new byte[8];
			type = 0;
			while (true)
			{
				if (!ReadFull(h))
					return null;
				type = h[0];
				var body = new byte[(h[2] << 8 | h[3]) - 8];
				if (!ReadFull(body))
					return null;
				ms.Write(body);
				if ((h[1] & 1) != 0)	// end of message
					return ms.ToArray();
			}
		}

		bool ReadFull(byte[] b)
		{
			for (int o = 0, n; o < b.Length; o += n)
				if ((n = net.Read(b, o, b.Length - o)) <= 0)
					return false;
			return true;
		}

		void Send(byte[] data)
		{
			int max = packetSize - 8;
			byte id = 1;
			for (int o = 0; ; o += max)
			{
				int n = Math.Min(max, data.Length - o);
				bool last = o + n >= data.Length;
				var p = new byte[n + 8];
				p[0] = 4;
				p[1] = (byte)(last ? 1 : 0);
				p[2] = (byte)((n + 8) >> 8);
				p[3] = (byte)(n + 8);
				p[6] = id++;
				Buffer.BlockCopy(data, o, p, 8, n);
				net.Write(p);
				if (last)
					return;
			}
		}

		static void PreLogin(Tokens w)
		{
			// VERSION, ENCRYPTION = NOT_SUP (no TLS at all), INSTOPT = 0 (instance matches), MARS = off
			byte[] ids = { 0, 1, 2, 4 };
			byte[][] data = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
			int off = ids.Length * 5 + 1;
			for (int i = 0; i < ids.Length; i++)
			{
				w.Byte(ids[i]);
				w.Byte(off >> 8); w.Byte(off);
				w.Byte(0); w.Byte(data[i].Length);
				off += data[i].Length;
			}
			w.Byte(0xFF);
			foreach (var d in data)
				w.Bytes(d);
		}

		void Login(byte[] m, Tokens w)
		{
			// any login is accepted; take the packet size and database the client asks for
			packetSize = Math.Clamp(BitConverter.ToInt32(m, 8), 512, 32767);
			string dbName = Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
			// The database named at login is only echoed back, and every name reaches the same
			// SQLite file. SQL Server refuses a login to a database that does not exist.
			w.EnvChange(1, dbName == "" ? "master" : dbName, "master");
			w.CollationChange();
			w.EnvChange(4, packetSize.ToString(), "4096");
			w.LoginAck();
			w.Done(0xFD, 0, 0, 0);
		}

		void Batch(byte[] m, Tokens w)
		{
			int p = BitConverter.ToInt32(m, 0);	// skip ALL_HEADERS
			string sql = Encoding.Unicode.GetString(m, p, m.Length - p);
			var outs = new List<Result>();
			string err = Execute(sql, () => db.Batch(sql, outs));
			w.Results(outs, 0xFD, err == null);
			if (err != null)
			{
				w.Error(err);
				w.Done(0xFD, 2, 0, 0);
			}
		}

		void Rpc(byte[] m, Tokens w)
		{
			var r = new Reader(m, BitConverter.ToInt32(m, 0));	// skip ALL_HEADERS
			int n = r.U16();
			string name = n != 0xFFFF ? r.Str(n) : r.U16() == 10 ? "sp_executesql" : "unsupported procedure id";
			r.U16();	// option flags
			var args = new List<Arg>();
			while (r.Pos < m.Length && m[r.Pos] != 0xFF && m[r.Pos] != 0x80)
				args.Add(r.Param());
			var outs = new List<Result>();
			Dictionary<string, Var> vars = null;
			string err = Execute(name, () => vars = db.Rpc(name, args, outs));
			w.Results(outs, 0xFF, false);
			if (err != null)
			{
				w.Error(err);
				w.Done(0xFE, 2, 0, 0);
				return;
			}
			w.ReturnStatus(0);
			for (int i = 0; i < args.Count; i++)
				if (args[i].Out)
					w.ReturnValue(i, args[i], vars.TryGetValue(args[i].Name.ToLowerInvariant(), out var v) ? v.Value : null);
			w.Done(0xFE, 0, 0, 0);
		}

		// runs one request under the database lock; returns the error message, if any
		string Execute(string what, Action run)
		{
			try
			{
				// Every request from every connection runs under this one lock, so sessions
				// execute strictly one at a time. SQL Server runs requests from different
				// connections concurrently.
				lock (db)
					run();
				return null;
			}
			catch (Exception e)
			{
				string msg = e.Message;
				Console.Error.WriteLine("error: " + msg + "\n  in: " + (what.Length > 500 ? what[..500] : what));
				return msg.Length > 4000 ? msg[..4000] : msg;
			}
		}
	}

	// Reads RPC parameters: name, status, TYPE_INFO and value.
	class Reader
	{
		readonly byte[] b;
		public int Pos;

		public Reader(byte[] data, int pos)
		{
			b = data;
			Pos = pos;
		}

		public int U8() => b[Pos++];
		public int U16() { Pos += 2; return BitConverter.ToUInt16(b, Pos - 2); }
		public int I32() { Pos += 4; return BitConverter.ToInt32(b, Pos - 4); }
		public byte[] Take(int n) { Pos += n; return b[(Pos - n)..Pos]; }
		public string Str(int chars) => Encoding.Unicode.GetString(Take(chars * 2));

		public Arg Param()
		{
			var a = new Arg { Name = Str(U8()), Out = (U8() & 1) != 0, Kind = 's' };
			int t = U8(), n;
			switch (t)
			{
				case 0x26: case 0x68: case 0x6D: case 0x6F:	// INTN, BITN, FLTN, DATETIMN
					a.Size = U8();
					a.Kind = t == 0x26 ? 'i' : t == 0x68 ? 'b' : t == 0x6D ? 'f' : 'd';
					n = U8();
					a.Value = n == 0 ? null : Fixed(t, Take(n));
					break;
				case 0xE7: case 0xEF: case 0xA7: case 0xAF:	// NVARCHAR, NCHAR, VARCHAR, CHAR (PLP when max)
					a.Size = U16();
					Pos += 5;	// collation
					byte[] data = a.Size == 0xFFFF ? Plp() : (n = U16()) == 0xFFFF ? null : Take(n);
					a.Value = data == null ? null : t >= 0xE7 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
					break;
				case 0x63:	// NTEXT (long sp_executesql statements)
					I32();
					Pos += 5;
					a.Value = (n = I32()) == -1 ? null : Encoding.Unicode.GetString(Take(n));
					break;
				default:
					throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
			}
			if (a.Value is string s)
				a.Value = TSql.NormDate(s);
			return a;
		}

		byte[] Plp()
		{
			Pos += 8;
			if (BitConverter.ToInt64(b, Pos - 8) == -1)
				return null;
			var ms = new MemoryStream();
			for (int n; (n = I32()) != 0; )
				ms.Write(Take(n));
			return ms.ToArray();
		}

		static object Fixed(int t, byte[] v) => t switch
		{
			0x26 => (object)(v.Length == 1 ? v[0] : v.Length == 2 ? BitConverter.ToInt16(v) : v.Length == 4 ? BitConverter.ToInt32(v) : BitConverter.ToInt64(v)),
			0x68 => (long)v[0],
			0x6D => v.Length == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v),
			_ => (v.Length == 8 ? Tokens.Epoch.AddDays(BitConverter.ToInt32(v)).AddTicks((long)(BitConverter.ToUInt32(v, 4) * 100000L / 3))
				: Tokens.Epoch.AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v, 2))).ToString("yyyy-MM-dd HH:mm:ss")
		};
	}

	// Writes the tokens of one tabular result message.
	class Tokens
	{
		public static readonly DateTime Epoch = new DateTime(1900, 1, 1);
		static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };	// SQL_Latin1_General_CP1_CI_AS
		readonly MemoryStream ms = new MemoryStream();
		int start;

		public byte[] ToArray() => ms.ToArray();
		public void Byte(int b) => ms.WriteByte((byte)b);
		public void Bytes(byte[] b) => ms.Write(b);
		public void U16(int v) { Byte(v); Byte(v >> 8); }
		public void I32(int v) => Bytes(BitConverter.GetBytes(v));
		public void I64(long v) => Bytes(BitConverter.GetBytes(v));
		void BStr(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		void Begin(int token) { Byte(token); start = (int)ms.Position; U16(0); }
		void End() { long end = ms.Position; ms.Position = start; U16((int)(end - start - 2)); ms.Position = end; }

		public void EnvChange(int type, string now, string old) { Begin(0xE3); Byte(type); BStr(now); BStr(old); End(); }
		public void CollationChange() { Begin(0xE3); Byte(7); Byte(5); Bytes(Collation); Byte(0); End(); }
		public void Done(int token, int status, int cmd, long count) { Byte(token); U16(status); U16(cmd); I64(count); }
		public void ReturnStatus(int v) { Byte(0x79); I32(v); }

		public void LoginAck()
		{
			Begin(0xAD);
			Byte(1);
			Bytes(new byte[] { 0x74, 0, 0, 4 });	// TDS 7.4
			BStr("SQL Server");
			Bytes(new byte[] { 11, 0, 0x0C, 0x38 });
			End();
		}

		public void Error(string msg)
		{
			Begin(0xAA);
			I32(50000);
			Byte(1);	// state
			Byte(16);	// class: user error, raised as SqlException
			U16(msg.Length);
			Bytes(Encoding.Unicode.GetBytes(msg));
			BStr("SqlServer");
			BStr("");
			I32(1);
			End();
		}

		// every result set and row count, each closed by a DONE (or DONEINPROC) token
		public void Results(List<Result> rs, int token, bool final)
		{
			for (int i = 0; i < rs.Count; i++)
			{
				var r = rs[i];
				if (r.Cols != null)
				{
					Byte(0x81);
					U16(r.Cols.Length);
					foreach (var c in r.Cols)
					{
						// Each column is sent with user type 0 and only the nullable flag,
						// whatever the table declares. SQL Server sets the not-null and identity
						// flags from the column's definition.
						I32(0);
						U16(1);	// nullable
						TypeInfo(c);
						BStr(c.Name);
					}
					foreach (var row in r.Rows)
					{
						Byte(0xD1);
						for (int j = 0; j < row.Length; j++)
							Value(r.Cols[j], row[j]);
					}
				}
				Done(token, (r.Count >= 0 ? 0x10 : 0) | (final && i == rs.Count - 1 ? 0 : 1), r.Cmd, Math.Max(r.Count, 0));
			}
			if (final && rs.Count == 0)
				Done(token, 0, 0, 0);
		}

		public void ReturnValue(int ordinal, Arg a, object v)
		{
			Byte(0xAC);
			U16(ordinal);
			BStr(a.Name);
			Byte(1);	// output parameter
			I32(0);
			U16(1);
			var c = new Col { Name = a.Name, Kind = a.Kind, Size = a.Size };
			if (c.Kind == 's')
				c.Size = a.Size == 0xFFFF || (TSql.Str(v)?.Length ?? 0) > 4000 ? 0xFFFF : 8000;
			TypeInfo(c);
			Value(c, v);
		}

		void TypeInfo(Col c)
		{
			switch (c.Kind)
			{
				case 'i': Byte(0x26); Byte(c.Size); break;
				case 'b': Byte(0x68); Byte(1); break;
				case 'f': Byte(0x6D); Byte(8); break;
				case 'd': Byte(0x6F); Byte(8); break;
				default: Byte(0xE7); U16(c.Size); Bytes(Collation); break;
			}
		}

		void Value(Col c, object v)
		{
			switch (c.Kind)
			{
				case 'i': case 'b':
					long? n = TSql.ToLong(v);
					if (n == null)
						Byte(0);
					else if (c.Kind == 'b')
					{
						Byte(1);
						Byte(n != 0 ? 1 : 0);
					}
					else
					{
						Byte(c.Size);
						Bytes(BitConverter.GetBytes(n.Value)[..c.Size]);
					}
					break;
				case 'f':
					double? f = v == null ? null : Convert.ToDouble(v is string s && s.Trim() == "" ? 0 : v, System.Globalization.CultureInfo.InvariantCulture);
					Byte(f == null ? 0 : 8);
					if (f != null)
						Bytes(BitConverter.GetBytes(f.Value));
					break;
				case 'd':
					DateTime? d = TSql.ToDate(v);
					Byte(d == null ? 0 : 8);
					if (d != null)
					{
						I32((d.Value.Date - Epoch).Days);
						I32((int)Math.Min(25919999, Math.Round(d.Value.TimeOfDay.Ticks * 3 / 100000.0)));
					}
					break;
				default:
					byte[] b = v == null ? null : Encoding.Unicode.GetBytes(TSql.Str(v));
					if (c.Size != 0xFFFF)
					{
						U16(b?.Length ?? 0xFFFF);
						if (b != null)
							Bytes(b);
					}
					else if (b == null)
						I64(-1);
					else
					{
						I64(b.Length);
						if (b.Length > 0)
						{
							I32(b.Length);
							Bytes(b);
						}
						I32(0);
					}
					break;
			}
		}
	}
}
