/*
 * Downloads a remote file to a local path and sends simple HTTP GET and form POST requests,
 * reporting results through callbacks held by MediaPlayerBase. Initialize chooses the download
 * mode. Sandbox issues an asynchronous request whose OnResponse callback rewrites the file from
 * scratch. Production runs TryDownload on its own thread and resumes from the bytes already on
 * disk. Both modes share the request, response, stream and thread fields, and report progress as
 * Offset/Timestamp in Volume. IsMuted is checked between chunks to cancel, and Close2 releases
 * every shared field when either mode ends.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;
using OPS.Obfuscator.Attribute;
#region Namespace Obfuscation Settings (Because of the global Namespace obfuscation settings)
namespace AdSdk
#endregion
{
    /// <summary>
    /// Holds at most one download at a time, because each mode stores its request, response and
    /// streams in the same fields that Close2 releases.
    /// </summary>
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class Downloader : MediaPlayerBase
    {
        private HttpWebRequest httpWebRequest;
        private HttpWebResponse httpWebResponse;
        private Thread downLoadThread;
        private FileStream fileStream;
        private Stream responseStream;

        /// <summary>
        /// Sends a blocking GET and returns the body with its numeric status. GetResponse throws on
        /// non-success statuses and network errors, so those land in the catch and return ("", 0)
        /// after logging the message.
        /// </summary>
        private (string, int) HttpGet(string url)
        {
            string resStr = string.Empty;
            string errStr = string.Empty;
            int httpStatus = 0;

            try
            {
                HttpWebRequest httpWebRequestTmp = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequestTmp.Timeout = 20000; //给定超时响应时间。
                httpWebRequestTmp.Method = "GET"; //访问方法
                httpWebRequestTmp.KeepAlive = true;//保持访问
                // max-age=0 asks caches along the way to revalidate instead of serving a stored
                // copy.
                httpWebRequestTmp.Headers.Add("Cache-Control", "max-age=0");

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequestTmp.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string result = reader.ReadToEnd();

                    httpStatus = (int)response.StatusCode;

                    Debug.Log("还款成功！reslut=" + result);

                    resStr = result;
                }
            }
            catch (Exception ex)
            {
                errStr = ex.Message;
            }

            // Comparing against the empty string works because errStr is only filled from an
            // exception message.
            if (errStr != string.Empty)
            {
                Debug.LogError(errStr);
            }

            return (resStr, httpStatus);
        }
        /// <summary>
        /// Same flow as HttpGet, but the body is sent UTF-8 encoded as form data before the
        /// response is read.
        /// </summary>
        private (string, int) HttpPost_X_WWW_FORM_URLENCODED(string url, string body)
        {
            string resStr = string.Empty;
            string errStr = string.Empty;
            int httpStatus = 0;

            try
            {
                HttpWebRequest httpWebRequestTmp = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequestTmp.Timeout = 20000; //给定超时响应时间。
                httpWebRequestTmp.Method = "POST";
                httpWebRequestTmp.KeepAlive = true;//保持访问
                httpWebRequestTmp.ContentType = "application/x-www-form-urlencoded";

                byte[] data = System.Text.Encoding.UTF8.GetBytes(body);

                // The request stream must be written and disposed before GetResponse, or the body
                // would not be sent.
                using (Stream stream = httpWebRequestTmp.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }

                using (HttpWebResponse response = (HttpWebResponse)httpWebRequestTmp.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    string result = reader.ReadToEnd();

                    httpStatus = (int)response.StatusCode;

                    Debug.Log("请求成功！reslut=" + result);
                    resStr = result;
                }

            }
            catch (Exception ex)
            {
                errStr = ex.Message;
            }

            if (errStr != string.Empty)
            {
                Debug.LogError(errStr);
            }

            return (resStr, httpStatus);
        }
        /// <summary>
        /// A foreground thread keeps the process alive until TryDownload returns.
        /// </summary>
        private void StartDownLoadThread()
        {
            downLoadThread = new Thread(new ThreadStart(TryDownload));
            downLoadThread.IsBackground = false;
            downLoadThread.Start();
        }

        /// <summary>
        /// Success is judged only by a non-empty body, so a 200 response with an empty body is
        /// reported as false.
        /// </summary>
        public override void OpenSource(string url, ResponseCallback action = null)
        {
            base.OpenSource(url, action);
            var (result, status) = HttpGet(url);
            Listener?.Invoke(string.IsNullOrEmpty(result) ? false : true, result, status);
        }
        public override void Bind(string url, string body, ResponseCallback action = null)
        {
            base.Bind(url, body, action);
            var (result, status) = HttpPost_X_WWW_FORM_URLENCODED(url, body);
            Listener?.Invoke(string.IsNullOrEmpty(result) ? false : true, result, status);
        }
        /// <summary>
        /// Uses the same base.Bind setup and form POST as Bind. The json argument is sent as the
        /// raw form body without conversion.
        /// </summary>
        public virtual void PostFormNotifyAlt(string url, string json, ResponseCallback action = null)
        {
            base.Bind(url, json, action);
            var (result, status) = HttpPost_X_WWW_FORM_URLENCODED(url, json);
            Listener?.Invoke(string.IsNullOrEmpty(result) ? false : true, result, status);
        }
        /// <summary>
        /// Only Sandbox and Production start a download. Any other value stops after the base
        /// setup.
        /// </summary>
        public override void Initialize(string url, string path, ApiEnvironment downloadType = ApiEnvironment.Sandbox, SignalHandler action = null, ActionHandler httpAction = null, ProgressCallback updateProgressValue = null, ErrorCallback getFileSizeInPath = null)
        {
            base.Initialize(url, path, downloadType, action, httpAction, updateProgressValue, getFileSizeInPath);
            if (downloadType == ApiEnvironment.Sandbox)
            {
                this.BeginDownload();
                return;
            }
            if (downloadType == ApiEnvironment.Production)
            {
                this.StartDownLoadThread();
            }
        }

        /// <summary>
        /// Each field is nulled after release, so repeated calls, such as a cancel inside the read
        /// loop followed by the finally block, skip what is already closed. The file is flushed
        /// before closing so buffered bytes reach disk.
        /// </summary>
        public override void Close2()
        {
            if (responseStream != null)
            {
                responseStream.Close();
                responseStream = null;
            }

            if (httpWebResponse != null)
            {
                httpWebResponse.Close();
                httpWebResponse = null;
            }

            if (httpWebRequest != null)
            {
                httpWebRequest.Abort();
                httpWebRequest = null;
            }

            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }

            if (downLoadThread != null)
            {
                downLoadThread.Abort();
                downLoadThread = null;
            }
        }

        /// <summary>
        /// Returns as soon as the request is issued. The transfer itself continues in OnResponse on
        /// a callback thread.
        /// </summary>
        private void BeginDownload()
        {
            try
            {
                httpWebRequest = WebRequest.Create(SourcePath) as HttpWebRequest;
                httpWebRequest.Timeout = BufferSize;
                httpWebRequest.Method = Token;
                AsyncCallback callback = new AsyncCallback(OnResponse);
                httpWebRequest.BeginGetResponse(callback, null);
                // Filter runs here before any response has arrived, so Timestamp is not yet set
                // when it fires.
                if (Filter != null)
                {
                    Filter();
                }
            }
            catch (Exception ex)
            {
                if (Policy != null)
                {
                    Policy(ex.Message);
                }
                if (httpWebRequest != null)
                {
                    httpWebRequest.Abort();
                }
            }
        }

        /// <summary>
        /// Resumable download. The first request only learns the full size. A second request asks
        /// for the remaining range. Example: 1000 bytes on disk with ContentLength 4000 gives
        /// Volume 0.25, so the download resumes from byte 1000. With 4000 bytes on disk, Volume is
        /// 1 and nothing is fetched.
        /// </summary>
        private void TryDownload()
        {
            try
            {

                // OpenOrCreate keeps an existing partial file so its length becomes the resume
                // offset.
                fileStream = new FileStream(TargetPath, FileMode.OpenOrCreate, FileAccess.Write);
                Offset = fileStream.Length;

                //创建HttpWebRequest对象,URL
                httpWebRequest = WebRequest.Create(SourcePath) as HttpWebRequest;
                httpWebRequest.Method = Localization.Strings2.n63SjTRZ();
                httpWebRequest.Timeout = BufferSize;

                // This response is used only for its status and ContentLength. It is closed before
                // the ranged request is sent.
                httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    Timestamp = httpWebResponse.ContentLength;
                    Volume = (Offset * 1.0f) / Timestamp;
                    if (Filter != null)
                    {
                        Filter();
                    }
                    if (Volume < 1)
                    {
                        // Positions the writer at the end of the existing bytes so appended data
                        // follows them.
                        fileStream.Seek(Offset, SeekOrigin.Begin);
                        httpWebResponse.Close();
                        httpWebRequest = WebRequest.Create(SourcePath) as HttpWebRequest;
                        httpWebRequest.Method = Token;
                        httpWebRequest.Timeout = BufferSize;
                        // AddRange requests bytes from Offset to the end. The cast to int limits
                        // the offset to int range.
                        httpWebRequest.AddRange((int)Offset);
                        httpWebResponse = httpWebRequest.GetResponse() as HttpWebResponse;
                        if (httpWebResponse.StatusCode == HttpStatusCode.OK || httpWebResponse.StatusCode == HttpStatusCode.PartialContent)
                        {
                            // A 200 reply to a range request means the server sent the whole file.
                            // The partial file is then truncated and Offset reset, so bytes are
                            // not appended twice.
                            if (httpWebResponse.StatusCode == HttpStatusCode.OK && Offset > 0)
                            {
                                fileStream.SetLength(0);
                                fileStream.Seek(0, SeekOrigin.Begin);
                                Offset = 0;
                            }
                            responseStream = httpWebResponse.GetResponseStream();
                            byte[] bytes = new byte[2048];
                            int length = -1;
                            // Copies in 2048-byte chunks, updating Offset and Volume after each
                            // write so the progress fraction is current.
                            while ((length = responseStream.Read(bytes, 0, bytes.Length)) > 0)
                            {
                                // Cancellation is checked before each write. Data read in that
                                // pass is discarded.
                                if (IsMuted)
                                {
                                    Close2();
                                    return;
                                }
                                fileStream.Write(bytes, 0, length);
                                Offset += length;
                                Volume = (Offset * 1.0f) / Timestamp;

                            }

                            // Options marks completion and is reached only when the stream ends
                            // without cancellation.
                            if (Options != null)
                            {
                                Options();
                            }
                        }
                        else
                        {
                            if (Policy != null)
                            {
                                Policy(httpWebResponse.StatusDescription);

                            }
                        }
                    }
                    else
                    {
                        // The file on disk already covers ContentLength, so completion is reported
                        // without downloading again.
                        Volume = 1;
                        if (Options != null)
                        {
                            Options();
                        }
                    }

                }
                else
                {
                    if (Policy != null)
                    {
                        Policy(httpWebResponse.StatusDescription);
                    }
                }
            }
            catch (Exception ex)
            {
                if (Policy != null)
                {
                    Policy(ex.Message);
                }
            }
            finally
            {
                // Runs on every exit path, including errors and the cancel return, so files and
                // connections are not left open.
                Close2();
            }

        }

        /// <summary>
        /// Completion callback for BeginDownload. Unlike TryDownload, it always deletes and
        /// recreates the target file, so Offset starts at 0 and no resume occurs.
        /// </summary>
        private void OnResponse(IAsyncResult result)
        {
            try
            {
                // EndGetResponse throws for failed requests, so those errors reach Policy through
                // the catch.
                httpWebResponse = httpWebRequest.EndGetResponse(result) as HttpWebResponse;
                Timestamp = httpWebResponse.ContentLength;
                if (httpWebResponse.StatusCode == HttpStatusCode.OK)
                {
                    if (File.Exists(TargetPath))
                    {
                        File.Delete(TargetPath);
                    }

                    //创建本地文件写入流
                    fileStream = new FileStream(TargetPath, FileMode.Create, FileAccess.Write);
                    Offset = fileStream.Length;
                    Volume = (Offset * 1.0f) / Timestamp;

                    responseStream = httpWebResponse.GetResponseStream();
                    byte[] bytes = new byte[2048];
                    int length = -1;

                    while ((length = responseStream.Read(bytes, 0, bytes.Length)) > 0)
                    {
                        if (IsMuted)
                        {
                            Close2();
                            return;
                        }

                        fileStream.Write(bytes, 0, length);
                        Offset += length;
                        Volume = (Offset * 1.0f) / Timestamp;

                    }

                    if (Options != null)
                    {
                        Options();
                    }
                }
                else
                    if (Policy != null)
                {
                    Policy(httpWebResponse.StatusDescription);
                }
            }
            catch (Exception ex)
            {
                if (Policy != null)
                {
                    Policy(ex.Message);
                }
            }
            finally
            {
                // Releases the shared fields once the callback finishes, whether it completed,
                // failed or was cancelled.
                Close2();
            }
        }
    }
}
