/*
 * Runs the site for the tests and drives it over HTTP. SiteFixture starts run.sh in its own
 * session with HY_DB pointing into a new temp directory, polls login.aspx until it answers, and on
 * Dispose signals the whole process group and removes the directory; SiteCollection makes xUnit
 * share one fixture across the "site" collection. Browser holds one HttpClient with its own
 * cookies, so each Browser is one visitor. Post rebuilds the form from the stored Html, so it must
 * follow a Get or Post that loaded that form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace hy.Tests
{
	// Starts the site once with run.sh on a fresh database file and ends its whole process group at the end.
	public class SiteFixture : IDisposable
	{
		public const string Root = "http://127.0.0.1:8080/";
		readonly Process run;
		readonly string dir = Path.Combine(Path.GetTempPath(), "hy-tests-" + Guid.NewGuid().ToString("N"));

		public SiteFixture()
		{
			Directory.CreateDirectory(dir);
			// Starts at HY_ROOT or the test binary's directory and walks up parents until one
			// holds run.sh; with none above, the walk reaches null and Path.Combine throws.
			string top = Environment.GetEnvironmentVariable("HY_ROOT") ?? AppContext.BaseDirectory;
			while (!File.Exists(Path.Combine(top, "run.sh"))) top = Path.GetDirectoryName(top);
			// setsid makes bash lead a new session and process group, whose id Dispose takes to be
			// run.Id.
			var start = new ProcessStartInfo("setsid", "bash run.sh") { WorkingDirectory = top, RedirectStandardOutput = true, RedirectStandardError = true };
			start.Environment["HY_DB"] = Path.Combine(dir, "hy.db");
			run = Process.Start(start);
			// Both streams are read and discarded so the site never stalls on a full pipe.
			run.OutputDataReceived += (s, e) => { };
			run.ErrorDataReceived += (s, e) => { };
			run.BeginOutputReadLine();
			run.BeginErrorReadLine();
			var web = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
			// Polls every second for up to three minutes; errors are ignored until the deadline
			// passes or run.sh has exited, then rethrown, and a non-OK status simply retries.
			for (DateTime end = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
			{
				try
				{
					if (web.GetAsync(Root + "login.aspx").Result.StatusCode == HttpStatusCode.OK) break;
				}
				catch (Exception) { if (DateTime.Now > end || run.HasExited) throw; }
			}
		}

		public void Dispose()
		{
			// "-- -pid" signals the process group rather than one process; then up to 20 s are
			// allowed for bash to end before its database directory is deleted.
			Process.Start("kill", "-TERM -- -" + run.Id).WaitForExit();
			run.WaitForExit(20000);
			Directory.Delete(dir, true);
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<SiteFixture> { }

	// Plays the browser: keeps cookies, gets pages and posts forms back with the page's hidden fields.
	public class Browser
	{
		/// <summary>
		/// One cookie container per Browser keeps its sign-in; redirects are followed and Read
		/// records the final address.
		/// </summary>
		readonly HttpClient web = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true });
		public string Html = "";
		public Uri Url;

		public string Get(string path)
		{
			return Read(web.GetAsync(new Uri(new Uri(SiteFixture.Root), path)).Result);
		}

		/// <summary>
		/// Leaves Html and Url unchanged, so a later Post still uses the last page.
		/// </summary>
		public byte[] Bytes(string path, out string type)
		{
			var r = web.GetAsync(new Uri(new Uri(SiteFixture.Root), path)).Result;
			type = r.Content.Headers.ContentType?.MediaType;
			return r.Content.ReadAsByteArrayAsync().Result;
		}

		// Posts the current page's form as a browser would: its fields as they stand (no buttons), then the
		// given ones; a name ending in "!" is an __EVENTTARGET (LinkButton); a value "@file:path" sends that file.
		public string Post(params string[] nameValues)
		{
			var fields = new List<KeyValuePair<string, string>>();
			// Collects fields from the whole Html in document order, reading attributes only when
			// double-quoted.
			foreach (Match m in Regex.Matches(Html, "<input[^>]*>|<textarea[^>]*>([^<]*)</textarea>|<select[^>]*>(.*?)</select>", RegexOptions.IgnoreCase | RegexOptions.Singleline))
			{
				string tag = m.Value, type = (Attr(tag, "type") ?? "text").ToLowerInvariant(), value = Attr(tag, "value");
				if (Attr(tag, "name") == null || Regex.IsMatch(type, "submit|button|image|file|reset")) continue;
				// Unchecked checkboxes and radios are left out, as a browser leaves them.
				if ((type == "checkbox" || type == "radio") && !tag.Contains("checked")) continue;
				if (tag.StartsWith("<textarea", StringComparison.OrdinalIgnoreCase)) value = m.Groups[1].Value;
				if (tag.StartsWith("<select", StringComparison.OrdinalIgnoreCase))
				{
					var options = Regex.Matches(m.Groups[2].Value, "<option[^>]*>");
					// A select sends its option marked selected, else its first; a select with no
					// options is skipped.
					var chosen = options.FirstOrDefault(o => o.Value.Contains("selected")) ?? options.FirstOrDefault();
					if (chosen == null) continue;
					value = Attr(chosen.Value, "value");
				}
				if (type == "checkbox" && value == null) value = "on";
				// Values are HTML-decoded, e.g. &amp; back to &, since the body encodes them
				// again.
				fields.Add(new KeyValuePair<string, string>(Attr(tag, "name"), WebUtility.HtmlDecode(value ?? "")));
			}
			for (int i = 0; i < nameValues.Length; i += 2)
			{
				// A last name with no value gets an empty string.
				string name = nameValues[i], value = i + 1 < nameValues.Length ? nameValues[i + 1] : "";
				// Set replaces any field of the same name, so given pairs override page values.
				if (name.EndsWith("!")) { Set(fields, "__EVENTTARGET", name.TrimEnd('!')); continue; }
				Set(fields, name, value);
			}
			string action = WebUtility.HtmlDecode(Attr(Regex.Match(Html, "<form[^>]*>").Value, "action"));
			var target = new Uri(Url, action);
			HttpContent body;
			// Any "@file:" value switches the whole body to multipart; otherwise it is
			// URL-encoded.
			if (fields.Any(f => f.Value != null && f.Value.StartsWith("@file:")))
			{
				var multi = new MultipartFormDataContent();
				foreach (var f in fields)
				{
					if (f.Value != null && f.Value.StartsWith("@file:"))
					{
						string p = f.Value.Substring(6);
						// The name and file name are quoted by hand in the header; an empty path
						// sends zero bytes.
						multi.Add(new ByteArrayContent(p.Length == 0 ? new byte[0] : File.ReadAllBytes(p)) { Headers = { ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data") { Name = "\"" + f.Key + "\"", FileName = "\"" + Path.GetFileName(p) + "\"" } } });
					}
					else multi.Add(new StringContent(f.Value ?? ""), f.Key);
				}
				body = multi;
			}
			else body = new FormUrlEncodedContent(fields);
			return Read(web.PostAsync(target, body).Result);
		}

		// The value of the current page's input with that name.
		public string Value(string name)
		{
			return WebUtility.HtmlDecode(Attr(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>").Value, "value") ?? "");
		}

		static void Set(List<KeyValuePair<string, string>> fields, string name, string value)
		{
			// Removing first keeps exactly one field per name.
			fields.RemoveAll(f => f.Key == name);
			fields.Add(new KeyValuePair<string, string>(name, value));
		}

		static string Attr(string tag, string name)
		{
			// The leading whitespace keeps e.g. "name" from matching inside another attribute
			// ending in it.
			var m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
			return m.Success ? m.Groups[1].Value : null;
		}

		string Read(HttpResponseMessage r)
		{
			// After followed redirects this is the final address, which Post resolves the form
			// action against.
			Url = r.RequestMessage.RequestUri;
			Html = r.Content.ReadAsStringAsync().Result;
			return Html;
		}
	}
}
