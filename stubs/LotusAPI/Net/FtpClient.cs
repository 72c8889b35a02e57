// Stand-in for LotusAPI's FTP client (outside library), handed on to .NET's FtpWebRequest.
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace LotusAPI.Net
{
    public class FtpClient
    {
        readonly string _url;
        readonly NetworkCredential _credential;

        public FtpClient(string url, string user, string password)
        {
            _url = url.TrimEnd('/');
            _credential = new NetworkCredential(user, password);
        }

        FtpWebRequest Request(string file, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(_url + "/" + file);
            request.Method = method;
            request.Credentials = _credential;
            request.UsePassive = true;
            return request;
        }

        public List<string> ListFiles()
        {
            using (var response = Request("", WebRequestMethods.Ftp.ListDirectory).GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                var files = new List<string>();
                for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
                    if (line.Trim().Length > 0) files.Add(line.Trim());
                return files;
            }
        }

        public byte[] DownloadFile(string remoteName)
        {
            using (var response = Request(remoteName, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (var data = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(data);
                return data.ToArray();
            }
        }

        public bool UploadFile(string remoteName, byte[] data)
        {
            var request = Request(remoteName, WebRequestMethods.Ftp.UploadFile);
            using (var stream = request.GetRequestStream()) stream.Write(data, 0, data.Length);
            using (var response = (FtpWebResponse)request.GetResponse())
                return response.StatusCode == FtpStatusCode.ClosingData || response.StatusCode == FtpStatusCode.FileActionOK;
        }
    }
}
