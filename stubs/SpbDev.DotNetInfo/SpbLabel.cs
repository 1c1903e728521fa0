// Stand-in for the third-party label SpbDev.DotNetInfo.SpbLabel: a Label that shows the server fact
// its ID names (ServerName, ServerOS, ServerCpuCount, ...), read from this machine when it renders.
using System;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;

namespace SpbDev.DotNetInfo
{
	public class SpbLabel : Label
	{
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			if(Text.Length == 0) Text = Fact(ID, Context.Request);
		}

		static string Fact(string id, HttpRequest r)
		{
			switch(id)
			{
				case "ServerName": return Environment.MachineName;
				case "ServerIP": return r.ServerVariables["LOCAL_ADDR"];
				case "ServerDomain": return r.Url.Host;
				case "ServerPort": return r.Url.Port.ToString();
				case "ServerIIS": return r.ServerVariables["SERVER_SOFTWARE"];
				case "ServerFilePath": return r.PhysicalPath;
				case "ServerPhyAppPath": return r.PhysicalApplicationPath;
				case "ServerAppPath": return r.ApplicationPath;
				case "ServerOS": return Environment.OSVersion.ToString();
				case "ServerRoot": return Environment.SystemDirectory.Length > 0 ? Environment.SystemDirectory : Path.GetPathRoot(r.PhysicalApplicationPath);
				case "ServerProgramRoot": return AppDomain.CurrentDomain.BaseDirectory;
				case "ServerDotNetLang": return System.Globalization.CultureInfo.CurrentCulture.DisplayName;
				case "ServerDotNetVer": return Environment.Version.ToString();
				case "ServerNowDate": return DateTime.Now.ToString();
				case "ServerLastStartToNow": return TimeSpan.FromMilliseconds(Environment.TickCount & int.MaxValue).ToString();
				case "ServerMemSize": return MemInfo("MemTotal");
				case "ServerMemFreeSize": return MemInfo("MemAvailable");
				case "ServerMemUseSize": return (Kb("MemTotal") - Kb("MemAvailable")) + " kB";
				case "ServerExFileSize": return MemInfo("SwapTotal");
				case "ServerExFileFreeSize": return MemInfo("SwapFree");
				case "ServerExMemSize": return MemInfo("VmallocTotal");
				case "ServerExMemFreeSize": return MemInfo("CommitLimit");
				case "ServerLogicalDriver": return String.Join(" ", Environment.GetLogicalDrives());
				case "ServerCpuCount": return Environment.ProcessorCount.ToString();
				case "ServerCpuCheckIt": return CpuModel();
				case "ServerIntCalCheck": return Time(false);
				case "ServerDblCalCheck": return Time(true);
				case "ServerComCheckRslt": return "";
			}
			return "×";
		}

		static string MemInfo(string key)
		{
			foreach(string line in ReadLines("/proc/meminfo"))
				if(line.StartsWith(key + ":")) return line.Substring(key.Length + 1).Trim();
			return "";
		}

		static long Kb(string key)
		{
			string v = MemInfo(key);
			return v.Length == 0 ? 0 : long.Parse(v.Split(' ')[0]);
		}

		static string CpuModel()
		{
			foreach(string line in ReadLines("/proc/cpuinfo"))
				if(line.StartsWith("model name")) return line.Substring(line.IndexOf(':') + 1).Trim();
			return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
		}

		static string[] ReadLines(string path)
		{
			return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
		}

		static string Time(bool dbl)
		{
			DateTime t = DateTime.Now;
			int n = 0;
			double d = 0;
			for(int i = 0; i < 10000000; i++)
			{
				if(dbl) d += i * 0.5; else n += i;
			}
			return (DateTime.Now - t).TotalMilliseconds + " ms";
		}
	}
}
