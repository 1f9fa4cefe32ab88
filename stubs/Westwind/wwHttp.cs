// Stand-in for the Westwind wwHttp HTTP client, which no package registry serves. It holds only
// the members that src/Gallery2Interface.cs calls and does the real work through HttpWebRequest:
// a POST with a multipart/form-data body (keys and files) or a raw urlencoded string, cookies
// kept across requests, and a chunked body write that reports progress through OnWriteData.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Westwind.Tools.Http
{
    public class wwHttp
    {
        public enum HttpPostMode { UrlEncoded, MultiPart }

        public delegate void OnWriteDataHandler(object sender, OnWriteDataEventArgs e);

        public class OnWriteDataEventArgs : EventArgs
        {
            public long CurrentByteCount;
            public long TotalBytes;
            public int NumberOfWrites;
        }

        public event OnWriteDataHandler OnWriteData;

        public HttpPostMode PostMode = HttpPostMode.UrlEncoded;
        public bool HandleCookies;
        /// <summary>
        /// Request timeout in seconds.
        /// </summary>
        public int Timeout = 30;
        public bool Error;
        public string ErrorMsg = "";
        public HttpWebRequest WebRequest;
        public HttpWebResponse WebResponse;

        private CookieContainer cookies = new CookieContainer();
        private List<KeyValuePair<string, string>> postKeys = new List<KeyValuePair<string, string>>();
        private List<KeyValuePair<string, string>> postFiles = new List<KeyValuePair<string, string>>();
        private StringBuilder rawPost = new StringBuilder();
        private string boundary = "----wwHttpBoundary" + DateTime.Now.Ticks.ToString("x");

        public void AddPostKey(string key, string value)
        {
            postKeys.Add(new KeyValuePair<string, string>(key, value));
        }

        /// <summary>
        /// Appends an already urlencoded "k=v&amp;k=v" string, as sent in UrlEncoded mode.
        /// </summary>
        public void AddPostKey(string rawPostString)
        {
            if (rawPost.Length > 0)
            {
                rawPost.Append("&");
            }
            rawPost.Append(rawPostString);
        }

        public void AddPostImageFile(string key, string filePath)
        {
            postFiles.Add(new KeyValuePair<string, string>(key, filePath));
        }

        public StreamReader GetUrlStream(string url)
        {
            return GetUrlStreamEvents(url, 0);
        }

        /// <summary>
        /// Posts the collected keys and files to url and returns the reply body, or null on a
        /// failure (Error and ErrorMsg then tell why). With a bufferSize above 0 the body is
        /// written in chunks of that size and OnWriteData is raised after each. The posted keys
        /// and files are cleared once the request has been sent.
        /// </summary>
        public StreamReader GetUrlStreamEvents(string url, long bufferSize)
        {
            Error = false;
            ErrorMsg = "";
            WebResponse = null;
            byte[] body;
            try
            {
                WebRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
                WebRequest.Method = "POST";
                WebRequest.Timeout = Timeout * 1000;
                if (HandleCookies)
                {
                    WebRequest.CookieContainer = cookies;
                }
                if (PostMode == HttpPostMode.MultiPart)
                {
                    WebRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                    body = GetMultipartBody();
                }
                else
                {
                    WebRequest.ContentType = "application/x-www-form-urlencoded";
                    body = Encoding.UTF8.GetBytes(rawPost.ToString());
                }
            }
            catch (Exception ex)
            {
                Error = true;
                ErrorMsg = ex.Message;
                return null;
            }
            finally
            {
                ClearPostData();
            }

            try
            {
                WebRequest.ContentLength = body.Length;
                using (Stream requestStream = WebRequest.GetRequestStream())
                {
                    int chunk = bufferSize > 0 ? (int)bufferSize : Math.Max(body.Length, 1);
                    int written = 0;
                    int writes = 0;
                    while (written < body.Length)
                    {
                        int count = Math.Min(chunk, body.Length - written);
                        requestStream.Write(body, written, count);
                        written += count;
                        writes++;
                        if (bufferSize > 0 && OnWriteData != null)
                        {
                            OnWriteDataEventArgs args = new OnWriteDataEventArgs();
                            args.CurrentByteCount = written;
                            args.TotalBytes = body.Length;
                            args.NumberOfWrites = writes;
                            OnWriteData(this, args);
                        }
                    }
                }
                WebResponse = (HttpWebResponse)WebRequest.GetResponse();
            }
            catch (WebException ex)
            {
                Error = true;
                ErrorMsg = ex.Message;
                WebResponse = ex.Response as HttpWebResponse;
                return null;
            }
            catch (Exception ex)
            {
                Error = true;
                ErrorMsg = ex.Message;
                return null;
            }

            MemoryStream replyBody = new MemoryStream();
            using (Stream responseStream = WebResponse.GetResponseStream())
            {
                responseStream.CopyTo(replyBody);
            }
            WebResponse.Close();
            replyBody.Position = 0;
            return new StreamReader(replyBody, Encoding.UTF8);
        }

        private byte[] GetMultipartBody()
        {
            MemoryStream ms = new MemoryStream();
            foreach (KeyValuePair<string, string> key in postKeys)
            {
                WriteString(ms, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + key.Key + "\"\r\n\r\n" + key.Value + "\r\n");
            }
            foreach (KeyValuePair<string, string> file in postFiles)
            {
                WriteString(ms, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + file.Key + "\"; filename=\""
                    + Path.GetFileName(file.Value) + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                byte[] fileBytes = File.ReadAllBytes(file.Value);
                ms.Write(fileBytes, 0, fileBytes.Length);
                WriteString(ms, "\r\n");
            }
            WriteString(ms, "--" + boundary + "--\r\n");
            return ms.ToArray();
        }

        private static void WriteString(Stream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private void ClearPostData()
        {
            postKeys.Clear();
            postFiles.Clear();
            rawPost.Length = 0;
        }
    }
}
