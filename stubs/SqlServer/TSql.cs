// Part of the SQL Server stand-in (see Program.cs): runs the site's T-SQL on a SQLite file. Statements are
// rewritten for SQLite (top N, string '+', N'..', isnull, identity, dbo.); procedures are kept in the table
// sys_procedures and run by a small interpreter (declare, set, select @v =, exec(...), backup database).
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
	// a token: K is 's' string literal, 'v' @variable, 'w' word, 'n' number, 'o' operator; Pre is the space before it
	class Tok
	{
		public char K;
		public string T, Pre;
		public Tok(char k, string t, string pre) { K = k; T = t; Pre = pre; }
		public string L => T.ToLowerInvariant();
	}
	class Var { public string Type; public object Value; }
	class Arg { public string Name; public bool Out; public char Kind; public int Size; public object Value; }
	class Col { public string Name; public char Kind; public int Size; }	// Kind: i int, b bit, f float, d datetime, s nvarchar
	class Result { public Col[] Cols; public List<object[]> Rows; public long Count = -1; public int Cmd; }

	class TSql
	{
		static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
		static readonly Regex DateLike = new Regex(@"^\s*\d{1,4}[-/.]\d{1,2}[-/.]\d{1,4}(\s+\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?(\s*[AaPp][Mm])?)?\s*$");
		readonly SqliteConnection db;

		public TSql(string file, string script)
		{
			bool fresh = !File.Exists(file) || new FileInfo(file).Length == 0;
			db = new SqliteConnection("Data Source=" + file);
			db.Open();
			// getdate gives text cut to whole seconds. SQL Server's getdate returns a datetime
			// with fractions of a second, so values written or compared through this one lose that
			// fraction.
			db.CreateFunction("getdate", () => DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
			db.CreateFunction("len", (object s) => s is null or DBNull ? null : (object)Str(s).TrimEnd(' ').Length);
			Sql("create table if not exists sys_procedures(name text primary key collate nocase, src text)", null);
			if (!fresh)
				return;
			foreach (var batch in Regex.Split(File.ReadAllText(script), @"^[ \t]*go[ \t;]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
				try
				{
					Batch(batch, new List<Result>());
				}
				catch (Exception e)
				{
					Console.Error.WriteLine(script + ": " + e.Message);
				}
		}

		public void Batch(string sql, List<Result> outs) => Run(Lex(sql), new Dictionary<string, Var>(), outs);

		// an RPC: sp_executesql or a stored procedure; returns the variables, output parameters among them
		public Dictionary<string, Var> Rpc(string name, List<Arg> args, List<Result> outs)
		{
			var vars = new Dictionary<string, Var>();
			if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
			{
				var types = new Dictionary<string, string>();
				if (args.Count > 1)
					foreach (Match m in Regex.Matches(Str(args[1].Value) ?? "", @"(@\w+)\s+(\w+)"))
						types[m.Groups[1].Value.ToLowerInvariant()] = m.Groups[2].Value;
				foreach (var a in args.Skip(2))
					vars[a.Name.ToLowerInvariant()] = new Var { Type = types.GetValueOrDefault(a.Name.ToLowerInvariant(), a.Kind == 's' ? "nvarchar" : "int"), Value = a.Value };
				Run(Lex(Str(args[0].Value)), vars, outs);
				return vars;
			}
			var rows = Sql("select src from sys_procedures where name = @n", One("@n", Regex.Replace(name, @"^\[?dbo\]?\.|[\[\]]", ""))).Rows;
			if (rows.Count == 0)
				throw new Exception("Could not find stored procedure '" + name + "'.");
			var t = Lex((string)rows[0][0]);
			int i = 2;
			string proc = ProcName(t, ref i);
			int body = Find(t, "as", i);
			var head = t.GetRange(i, body - i);
			if (head.Count > 1 && head[0].T == "(" && head[^1].T == ")")
				head = head.GetRange(1, head.Count - 2);
			head = head.GetRange(0, Find(head, "with"));
			var ps = Commas(head, 0);
			for (int k = 0; k < ps.Count; k++)
			{
				var p = ps[k];
				int stop = p.Count, eq = p.FindIndex(x => x.T == "=");
				while (stop > 1 && p[stop - 1].L is "output" or "out" or "readonly")
					stop--;
				var v = vars[p[0].L] = new Var { Type = Text(p.GetRange(1, (eq < 0 ? stop : eq) - 1)) };
				var a = args.FirstOrDefault(x => x.Name.ToLowerInvariant() == p[0].L) ?? (k < args.Count && args[k].Name == "" ? args[k] : null);
				if (a != null)
					v.Value = Conv(a.Value, v.Type);
				else if (eq >= 0)
					v.Value = Conv(Eval(p.GetRange(eq + 1, stop - eq - 1), vars), v.Type);
				else
					throw new Exception("Procedure or function '" + proc + "' expects parameter '" + p[0].T + "', which was not supplied.");
			}
			foreach (var a in args)
				if (a.Name != "" && !vars.ContainsKey(a.Name.ToLowerInvariant()))
					throw new Exception(a.Name + " is not a parameter for procedure " + proc + ".");
			Run(t.GetRange(body + 1, t.Count - body - 1), vars, outs);
			return vars;
		}

		void Run(List<Tok> t, Dictionary<string, Var> vars, List<Result> outs)
		{
			if (t.Count > 2 && t[0].L == "create" && t[1].L is "proc" or "procedure")
			{
				int i = 2;
				string name = ProcName(t, ref i);
				// CREATE PROCEDURE only stores the source text, silently replacing any procedure
				// of the same name, and nothing in the body is checked until the procedure runs.
				// SQL Server parses the body when the procedure is created and refuses a name that
				// already exists.
				Sql("insert or replace into sys_procedures values(@n, @s)", new Dictionary<string, Var> { ["@n"] = new Var { Value = name }, ["@s"] = new Var { Value = Text(t) } });
				return;
			}
			foreach (var st in Split(t))
				if (!Statement(st, vars, outs))
					return;
		}

		// runs one statement; false after RETURN
		bool Statement(List<Tok> s, Dictionary<string, Var> vars, List<Result> outs)
		{
			// SET options, PRINT and USE do nothing here. SQL Server would send PRINT text to the
			// client as a message, switch database on USE, and stop sending row counts after SET
			// NOCOUNT ON, whereas here counts are always sent.
			string w = s[0].L;
			if (w == "declare")
			{
				foreach (var d in Commas(s, 1))
				{
					int eq = d.FindIndex(x => x.T == "=");
					var v = vars[d[0].L] = new Var { Type = Text(d.GetRange(1, (eq < 0 ? d.Count : eq) - 1)) };
					if (eq > 0)
						v.Value = Conv(Eval(d.GetRange(eq + 1, d.Count - eq - 1), vars), v.Type);
				}
			}
			else if (w == "set" && s.Count > 2 && s[1].K == 'v' && s[2].T == "=")
				Assign(vars, s[1].L, Eval(s.GetRange(3, s.Count - 3), vars));
			else if (w is "set" or "print" or "use")
				return true;	// session options: nothing to do
			else if (w == "select" && s.Count > 2 && s[1].K == 'v' && s[2].T == "=")
			{
				// select @a = x, @b = y from ...: assigns from the last row, leaves the variables when there is none
				int from = Find(s, "from");
				var items = Commas(s.GetRange(0, from), 1);
				var q = new List<Tok> { s[0] };
				foreach (var it in items)
				{
					if (q.Count > 1)
						q.Add(new Tok('o', ",", ""));
					q.AddRange(it.Skip(2));
				}
				q.AddRange(s.Skip(from));
				var r = Sql(Rewrite(q, vars), vars);
				if (r.Rows.Count > 0)
					for (int i = 0; i < items.Count; i++)
						Assign(vars, items[i][0].L, r.Rows[^1][i]);
			}
			else if (w is "exec" or "execute" && s.Count > 3 && s[1].T == "(")
				Batch(Str(Eval(s.GetRange(2, s.Count - 3), vars)), outs);	// dynamic SQL, in a scope of its own
			else if (w == "backup")
			{
				// backup database <name> to disk = <expr> [with ...]: a copy of the database file
				int d = s.FindIndex(x => x.L == "disk"), with = Find(s, "with");
				// The file written is a SQLite copy of the database made by vacuum into, not a SQL
				// Server backup set that RESTORE DATABASE could read.
				string path = Str(Eval(s.GetRange(d + 2, with - d - 2), vars)).Replace('\\', '/');
				File.Delete(path);
				Sql("vacuum into @p", One("@p", path));
			}
			else if (w == "return")
				return false;
			else
			{
				var r = Sql(Rewrite(s, vars), vars);
				if (r.Cols == null)
				{
					r.Cmd = w switch { "insert" => 0xC3, "update" => 0xC5, "delete" => 0xC4, _ => 0 };
					if (r.Cmd == 0)
						r.Count = -1;
				}
				outs.Add(r);
			}
			return true;
		}

		Result Sql(string sql, Dictionary<string, Var> vars)
		{
			using var cmd = db.CreateCommand();
			cmd.CommandText = sql;
			if (vars != null)
				foreach (var v in vars)
					cmd.Parameters.AddWithValue(v.Key, v.Value.Value ?? DBNull.Value);
			var res = new Result();
			using (var r = cmd.ExecuteReader())
			{
				int n = r.FieldCount;
				if (n > 0)
				{
					var decl = Enumerable.Range(0, n).Select(r.GetDataTypeName).ToArray();
					res.Rows = new List<object[]>();
					while (r.Read())
					{
						var row = new object[n];
						for (int i = 0; i < n; i++)
							row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
						res.Rows.Add(row);
					}
					res.Cols = Enumerable.Range(0, n).Select(i => ColOf(r.GetName(i), decl[i], res.Rows.Select(x => x[i]))).ToArray();
					res.Count = res.Rows.Count;
					res.Cmd = 0xC1;
				}
				r.Close();
				if (n == 0)
					res.Count = r.RecordsAffected;
			}
			return res;
		}

		object Eval(List<Tok> e, Dictionary<string, Var> vars)
		{
			var q = new List<Tok> { new Tok('w', "select ", "") };
			q.AddRange(e);
			return Sql(Rewrite(q, vars), vars).Rows[0][0];
		}

		static void Assign(Dictionary<string, Var> vars, string name, object value)
		{
			if (!vars.TryGetValue(name, out var v))
				throw new Exception("Must declare the scalar variable \"" + name + "\".");
			v.Value = Conv(value, v.Type);
		}

		static Dictionary<string, Var> One(string name, object value) => new Dictionary<string, Var> { [name] = new Var { Value = value } };

		// the T-SQL of one statement, rewritten for SQLite
		static string Rewrite(List<Tok> s, Dictionary<string, Var> vars)
		{
			var o = new StringBuilder();
			var tops = new List<(int depth, string n)>();
			int depth = 0;
			for (int i = 0; i < s.Count; i++)
			{
				var t = s[i];
				string x = t.T;
				if (t.K == 'v')
					x = t.L;
				else if (t.K == 's' && x[0] != '\'')
					x = x[1..];	// N'...'
				else if (t.L is "dbo" or "[dbo]" && i + 1 < s.Count && s[i + 1].T == ".")
				{
					i++;
					continue;
				}
				else if (t.L == "top" && i > 0 && s[i - 1].L is "select" or "distinct" or "all")
				{
					// select top N ...: limit N at the end of the statement or of its parenthesis
					bool p = s[i + 1].T == "(";
					tops.Add((depth, s[i + (p ? 2 : 1)].T));
					i += p ? 3 : 1;
					continue;
				}
				else if (t.L == "isnull" && i + 1 < s.Count && s[i + 1].T == "(")
					x = "ifnull";	// isnull is a keyword of SQLite
				else if (x == "+" && Concat(s, i, vars))
					x = "||";
				else if (x == "(")
					depth++;
				else if (x == ")")
					Limit(o, tops, depth--);
				o.Append(t.Pre).Append(x);
			}
			Limit(o, tops, 0);
			string sql = o.ToString();
			if (s[0].L == "create" && s.Count > 1 && s[1].L == "table")
			{
				var ic = RegexOptions.IgnoreCase;
				// An IDENTITY column becomes SQLite's integer primary key autoincrement, so any
				// seed and increment are dropped and keys in a new table count 1, 2, 3. SQL Server
				// starts at the seed and steps by the increment.
				sql = Regex.Replace(sql, @"\b\w*int\s+identity\s*(\(\s*\d+\s*,\s*\d+\s*\))?(\s+not\s+null)?(\s+primary\s+key)?", "integer primary key autoincrement", ic);
				sql = Regex.Replace(sql, @"\(\s*max\s*\)|\b(non)?clustered\b", "", ic);
				sql = Regex.Replace(sql, @"\bdefault\s+(\w+\s*\([^()]*\))", "default ($1)", ic);
				// text compares without regard to case, as under SQL Server's default collation
				sql = Regex.Replace(sql, @"\b(n?(var)?char\s*(\(\s*\d+\s*\))?|n?text)(?=[\s,)])(?!\s+collate)", "$1 collate nocase", ic);
			}
			return sql;
		}

		static void Limit(StringBuilder o, List<(int depth, string n)> tops, int depth)
		{
			int i = tops.FindLastIndex(x => x.depth == depth);
			if (i >= 0)
			{
				o.Append(" limit ").Append(tops[i].n);
				tops.RemoveAt(i);
			}
		}

		// '+' joins strings beside a string literal, or beside a character variable unless a number is on the other side
		static bool Concat(List<Tok> s, int i, Dictionary<string, Var> vars)
		{
			Tok a = i > 0 ? s[i - 1] : null, b = i + 1 < s.Count ? s[i + 1] : null;
			bool Char(Tok t) => t?.K == 'v' && vars.TryGetValue(t.L, out var v) && IsChar(v.Type);
			return a?.K == 's' || b?.K == 's' || (Char(a) || Char(b)) && a?.K != 'n' && b?.K != 'n';
		}

		static bool IsChar(string type) => type != null && (type.Contains("char", StringComparison.OrdinalIgnoreCase) || type.Contains("text", StringComparison.OrdinalIgnoreCase));

		static List<Tok> Lex(string s)
		{
			var l = new List<Tok>();
			int i = 0;
			while (true)
			{
				int p = i;
				while (i < s.Length)
					if (char.IsWhiteSpace(s[i]))
						i++;
					else if (s[i] == '-' && i + 1 < s.Length && s[i + 1] == '-')
						while (i < s.Length && s[i] != '\n')
							i++;
					else if (s[i] == '/' && i + 1 < s.Length && s[i + 1] == '*')
						i = s.IndexOf("*/", i + 2) is int e && e >= 0 ? e + 2 : s.Length;
					else
						break;
				if (i >= s.Length)
					return l;
				int b = i;
				char c = s[i], k;
				if (c == '\'' || c is 'N' or 'n' && i + 1 < s.Length && s[i + 1] == '\'')
				{
					i = s.IndexOf('\'', i) + 1;
					while (i < s.Length && (s[i] != '\'' || i + 1 < s.Length && s[i + 1] == '\''))
						i += s[i] == '\'' ? 2 : 1;
					i = Math.Min(i + 1, s.Length);
					k = 's';
				}
				else if (c is '[' or '"')
				{
					i = s.IndexOf(c == '[' ? ']' : '"', i + 1) is int e && e >= 0 ? e + 1 : s.Length;
					k = 'w';
				}
				else if (char.IsLetter(c) || c is '_' or '@' or '#')
				{
					while (++i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '@' or '#' or '$'))
						;
					k = c == '@' ? 'v' : 'w';
				}
				else if (char.IsDigit(c) || c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1]))
				{
					while (++i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.'))
						;
					k = 'n';
				}
				else
				{
					i += i + 1 < s.Length && s.Substring(i, 2) is "<>" or "<=" or ">=" or "!=" or "||" ? 2 : 1;
					k = 'o';
				}
				l.Add(new Tok(k, s[b..i], s[p..b]));
			}
		}

		// statements end at ';', at BEGIN/END, or where a new statement plainly starts
		static List<List<Tok>> Split(List<Tok> t)
		{
			var all = new List<List<Tok>>();
			var cur = new List<Tok>();
			int depth = 0, cases = 0;
			foreach (var x in t)
			{
				string l = x.K == 'w' ? x.L : null;
				if (depth == 0 && (x.T == ";" || l == "begin" || l == "end" && cases == 0 || l != null && cur.Count > 0 && Starts(l, cur)))
				{
					if (cur.Count > 0)
						all.Add(cur);
					cur = new List<Tok>();
					cases = 0;
					if (x.T == ";" || l is "begin" or "end")
						continue;
				}
				if (x.T == "(")
					depth++;
				else if (x.T == ")")
					depth--;
				else if (l == "case")
					cases++;
				else if (l == "end")
					cases--;
				cur.Add(x);
			}
			if (cur.Count > 0)
				all.Add(cur);
			return all;
		}

		static bool Starts(string w, List<Tok> cur)
		{
			string first = cur[0].L;
			if (first == "create")
				return false;
			if (w is "declare" or "exec" or "execute" or "backup" or "return" or "insert" or "delete" or "update" or "if" or "print")
				return true;
			if (w == "set")
				return first != "update" || cur.Any(x => x.L == "set");
			return w == "select" && first != "insert" && cur[^1].L is not ("union" or "all" or "except" or "intersect");
		}

		static List<List<Tok>> Commas(List<Tok> t, int start)
		{
			var r = new List<List<Tok>> { new List<Tok>() };
			int depth = 0;
			for (int i = start; i < t.Count; i++)
			{
				if (t[i].T == "(")
					depth++;
				else if (t[i].T == ")")
					depth--;
				if (depth == 0 && t[i].T == ",")
					r.Add(new List<Tok>());
				else
					r[^1].Add(t[i]);
			}
			return r.Where(x => x.Count > 0).ToList();
		}

		// index of the word w outside parentheses, or the end
		static int Find(List<Tok> t, string w, int start = 0)
		{
			int depth = 0;
			for (int i = start; i < t.Count; i++)
				if (t[i].T == "(")
					depth++;
				else if (t[i].T == ")")
					depth--;
				else if (depth == 0 && t[i].K == 'w' && t[i].L == w)
					return i;
			return t.Count;
		}

		static string ProcName(List<Tok> t, ref int i)
		{
			if (i + 1 < t.Count && t[i + 1].T == ".")
				i += 2;
			return t[i++].T.Trim('[', ']');
		}

		static string Text(IEnumerable<Tok> t) => string.Concat(t.Select(x => x.Pre + x.T)).Trim();

		// the column type sent to the client: from the declared type, or from the values of an expression
		static Col ColOf(string name, string decl, IEnumerable<object> values)
		{
			var vals = values.Where(x => x != null).ToList();
			string d = decl.ToLowerInvariant();
			char k;
			int size = 4;
			if (decl is "INTEGER" or "REAL" or "TEXT" or "BLOB")	// no declared type: SQLite names the storage class
				k = vals.Count == 0 ? (decl == "INTEGER" ? 'i' : decl == "REAL" ? 'f' : 's')
					: vals.All(x => x is long) ? 'i' : vals.All(x => x is long or double) ? 'f' : 's';
			else if (d.Contains("bit"))
				k = 'b';
			else if (d.Contains("date") || d.Contains("time"))
				k = 'd';
			else if (d.Contains("int"))
			{
				k = 'i';
				size = d.Contains("small") || d.Contains("tiny") ? 2 : d.Contains("big") ? 8 : 4;
			}
			else
				k = Regex.IsMatch(d, "real|float|double|dec|num|money") ? 'f' : 's';
			if (k == 'i' && vals.Any(x => ToLong(x) is long n && (n > int.MaxValue || n < int.MinValue)))
				size = 8;
			if (k == 's')
				size = vals.Any(x => Str(x).Length > 4000) ? 0xFFFF : 8000;
			return new Col { Name = name, Kind = k, Size = size };
		}

		// a value converted to the type of the variable it goes into
		static object Conv(object v, string type)
		{
			string t = type.ToLowerInvariant();
			if (v == null)
				return null;
			// A value goes into a character variable at full length. SQL Server cuts it to the
			// declared length, for example to 10 characters for varchar(10).
			if (IsChar(t))
				return Str(v);
			if (t.Contains("int") || t == "bit")
			{
				long n = ToLong(v, true).Value;
				return t == "bit" ? (n != 0 ? 1L : 0L) : n;
			}
			if (t.Contains("date") || t.Contains("time"))
				return v is string s ? NormDate(s) : v;
			if (Regex.IsMatch(t, "real|float|dec|num|money"))
				return Convert.ToDouble(v, Inv);
			return v;
		}

		public static long? ToLong(object v, bool strict = false)
		{
			switch (v)
			{
				case null: return null;
				case long l: return l;
				case double d: return (long)d;
				case string s:
					s = s.Trim();
					if (s == "")
						return 0;
					if (long.TryParse(s, NumberStyles.Integer, Inv, out var n))
						return n;
					if (double.TryParse(s, NumberStyles.Float, Inv, out var f))
						return (long)f;
					if (bool.TryParse(s, out var b))
						return b ? 1 : 0;
					break;
			}
			if (strict)
				throw new Exception("Conversion failed when converting the value '" + v + "' to data type int.");
			return 0;
		}

		public static string Str(object v) => v switch
		{
			null => null,
			double d => d.ToString("R", Inv),
			byte[] b => "0x" + Convert.ToHexString(b),
			_ => Convert.ToString(v, Inv)
		};

		public static DateTime? ToDate(object v) => v is string s && DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out var d) ? d : null;

		// a string that reads as a date and time is stored in one form, so that dates store and compare alike
		public static string NormDate(string s) =>
			DateLike.IsMatch(s) && DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out var d) ? d.ToString("yyyy-MM-dd HH:mm:ss") : s;
	}
}
