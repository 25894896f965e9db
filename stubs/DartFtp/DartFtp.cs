// Stand-in for Dart.Ftp (Dart PowerTCP FTP for .NET, commercial, not served): the Ftp members that
// FTPManagerClass calls, doing the FTP work through the framework's FtpWebRequest.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace Dart.Ftp
{
    public enum ListType { Default }
    public enum Synchronize { None }
    public enum CopyStatus { Copying, Complete, Canceled }

    public class IPEndPoint
    {
        public string HostNameOrAddress { get; set; } = "";
        public int Port { get; set; } = 21;
    }

    public class Session
    {
        public IPEndPoint RemoteEndPoint { get; } = new IPEndPoint();
        public string Username { get; set; }
        public string Password { get; set; }
        /// <summary>この byte 数ごとに Progress を上げる（0 は読むたび）。</summary>
        public int ProgressSize { get; set; }
    }

    public class ListEntry { public string Name { get; internal set; } }
    public class Listing : List<ListEntry> { }

    public class CopyItem
    {
        public CopyStatus Status { get; internal set; }
        public long Count { get; internal set; }
        public long Length { get; internal set; }
        public double Percentage => Length > 0 ? Count * 100.0 / Length : 0;
    }

    public class ProgressEventArgs : EventArgs { public CopyItem Item { get; internal set; } }

    public class Ftp
    {
        public Session Session { get; } = new Session();
        public bool Connected { get; private set; }
        public event EventHandler<ProgressEventArgs> Progress;

        FtpWebRequest Request(string path, string method)
        {
            var uri = new UriBuilder("ftp", Session.RemoteEndPoint.HostNameOrAddress, Session.RemoteEndPoint.Port, path.StartsWith("/") ? path : "/" + path).Uri;
            var req = (FtpWebRequest)WebRequest.Create(uri);
            req.Method = method;
            req.Credentials = new NetworkCredential(Session.Username ?? "anonymous", Session.Password ?? "");
            req.UseBinary = true;
            req.UsePassive = true;
            req.KeepAlive = false;
            return req;
        }

        /// <summary>
        /// Connect only sets Connected here and opens no connection; each later call makes its own
        /// FtpWebRequest with KeepAlive off and so logs in anew, while Dart's Ftp connects to the
        /// server in Connect.
        /// </summary>
        public void Connect() { Connected = true; }

        /// <summary>ログインして作業フォルダを問い合わせる（失敗すれば例外）。</summary>
        public void Authenticate()
        {
            using (Request("/", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse()) { }
        }

        public Listing List(string folder, string pattern, ListType type)
        {
            var re = new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            var list = new Listing();
            using (var res = Request(folder, WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (var rd = new StreamReader(res.GetResponseStream()))
            {
                string line;
                while ((line = rd.ReadLine()) != null)
                {
                    string name = Path.GetFileName(line.Trim());
                    if (name.Length > 0 && (pattern == "*.*" || re.IsMatch(name))) list.Add(new ListEntry { Name = name });
                }
            }
            return list;
        }

        public long GetSize(string path)
        {
            using (var res = (FtpWebResponse)Request(path, WebRequestMethods.Ftp.GetFileSize).GetResponse()) return res.ContentLength;
        }

        public void Get(string remotePath, string localPath, Synchronize sync)
        {
            var item = new CopyItem { Status = CopyStatus.Copying };
            using (var res = Request(remotePath, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (var src = res.GetResponseStream())
            using (var dst = File.Create(localPath))
            {
                item.Length = res.ContentLength;
                var buf = new byte[8192];
                long next = Session.ProgressSize;
                int n;
                while ((n = src.Read(buf, 0, buf.Length)) > 0)
                {
                    dst.Write(buf, 0, n);
                    item.Count += n;
                    if (item.Count >= next) { Progress?.Invoke(this, new ProgressEventArgs { Item = item }); next = item.Count + Session.ProgressSize; }
                }
            }
            item.Status = CopyStatus.Complete;
            Progress?.Invoke(this, new ProgressEventArgs { Item = item });
        }

        /// <summary>
        /// Close only clears the flag, since no session stays open between calls in this stub.
        /// </summary>
        public void Close() { Connected = false; }
    }
}
