// A small FTP client (System.Net.FtpWebRequest), written from its caller: FrmOtherBill lists, makes and enters the
// day's and the company's folders and puts the picture archives there.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace DRARELOR.WayBill.Utilities
{
    public class FTPClientHelper
    {
        private readonly string remoteUser;
        private readonly string remotePass;
        private readonly int remotePort;
        private string remotePath;

        public FTPClientHelper(string remoteHost, string remotePath, string remoteUser, string remotePass, int remotePort)
        {
            RemoteHost = remoteHost;
            this.remoteUser = remoteUser;
            this.remotePass = remotePass;
            this.remotePort = remotePort;
            ChDir(remotePath);
        }

        public string RemoteHost { get; private set; }

        /// <summary>The names in a remote folder ("/" the root, "/a/b/" a folder).</summary>
        public string[] GetFileList(string strMask)
        {
            FtpWebRequest request = CreateRequest(strMask.StartsWith("/") ? strMask : remotePath + strMask, WebRequestMethods.Ftp.ListDirectory);
            List<string> names = new List<string>();
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.TrimEnd('/');
                    if (line.Length > 0)
                    {
                        names.Add(line.Substring(line.LastIndexOf('/') + 1));
                    }
                }
            }
            return names.ToArray();
        }

        /// <summary>Makes a folder under the current remote folder.</summary>
        public void MkDir(string strDirName)
        {
            using (CreateRequest(remotePath + strDirName, WebRequestMethods.Ftp.MakeDirectory).GetResponse())
            {
            }
        }

        /// <summary>Enters a remote folder: an absolute path, or one under the current folder ("." stays at the root).</summary>
        public void ChDir(string strDirName)
        {
            if (string.IsNullOrEmpty(strDirName) || strDirName == ".")
            {
                remotePath = remotePath ?? "/";
                return;
            }
            string path = strDirName.StartsWith("/") ? strDirName : (remotePath ?? "/") + strDirName;
            remotePath = path.EndsWith("/") ? path : path + "/";
        }

        /// <summary>Puts every file of the local folder that matches the mask into the current remote folder.</summary>
        public void Put(string strFolder, string strFileNameMask)
        {
            foreach (string file in Directory.GetFiles(strFolder, strFileNameMask))
            {
                FtpWebRequest request = CreateRequest(remotePath + Path.GetFileName(file), WebRequestMethods.Ftp.UploadFile);
                using (Stream requestStream = request.GetRequestStream())
                using (FileStream fileStream = File.OpenRead(file))
                {
                    fileStream.CopyTo(requestStream);
                }
                using (request.GetResponse())
                {
                }
            }
        }

        private FtpWebRequest CreateRequest(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri("ftp://" + RemoteHost + ":" + remotePort + path));
            request.Method = method;
            request.Credentials = new NetworkCredential(remoteUser, remotePass);
            request.UseBinary = true;
            return request;
        }
    }
}
