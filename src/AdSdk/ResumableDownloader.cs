/*
 * Downloads a remote file into a local path so that an interrupted download can continue where it
 * stopped, and also sends single GET and POST requests, all as coroutines started through
 * CoroutineManager. Initialize and each StartDownload method call base.Initialize and then start
 * DownloadRoutine. That routine asks the server for the size with a HEAD request, reopens the
 * target file and requests only the bytes still missing. OpenSource and the StartFetch methods
 * lead to FetchRoutine, and Bind and the StartUpload methods lead to PostRoutine; both of these
 * report to Listener. The file stream and both download requests are kept in fields, so Close2 and
 * every abort method can close the file and abort what is still running.
 */
using System;
using System.IO;
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;

namespace AdSdk
{
    /// <summary>
    /// Overrides Initialize, OpenSource, Bind and Close2 from MediaPlayerBase, so each base call is
    /// followed by starting or stopping the matching coroutine.
    /// </summary>
    public class ResumableDownloader : MediaPlayerBase
    {
        /// <summary>
        /// Write stream on TargetPath while DownloadRoutine runs, and null otherwise; the cleanup
        /// methods test it for null before flushing.
        /// </summary>
        private FileStream fileStream;
        /// <summary>
        /// HEAD request that returns the content length; it is kept in a field so that a cleanup
        /// method can abort it while it is still running.
        /// </summary>
        private UnityWebRequest headRequest;
        /// <summary>
        /// Ranged GET for the missing bytes, whose buffered data the copy loop reads; only one
        /// download is tracked, so a second start replaces these fields.
        /// </summary>
        private UnityWebRequest downloadRequest;
        /// <summary>
        /// The base call comes before the coroutine starts because DownloadRoutine reads
        /// SourcePath, TargetPath, Mode and the callbacks.
        /// </summary>
        public override void Initialize(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Same teardown as Close2: flush and close the file so the bytes already written stay on
        /// disk, then abort the ranged GET and the HEAD request, then halt the routines.
        /// </summary>
        public virtual void AbortAllTransfers()
        {   
            // Every field is tested for null, so calling this twice, or before any download, skips
            // the parts that are already released.
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            // Each halt call gets a newly created enumerator of the routine.
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same path as Bind, but it calls base.Bind directly and so skips this class's Bind
        /// override.
        /// </summary>
        public virtual void StartUploadWithCallback(string url, string body, ResponseCallback callback = null)
        {
            base.Bind(url, body, callback);
            CoroutineManager.Instance.StartRoutine(PostRoutine());
        }
        /// <summary>
        /// Same teardown as Close2; the target file stays on disk, so a later download continues
        /// from its length unless Mode is Production.
        /// </summary>
        public virtual void ResetTransfers()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// After the base call, FetchRoutine sends a plain GET to SourcePath and passes the text or
        /// the error to Listener.
        /// </summary>
        public override void OpenSource(string url, ResponseCallback callback = null)
        {
            base.OpenSource(url, callback);
            CoroutineManager.Instance.StartRoutine(FetchRoutine());
        }
        /// <summary>
        /// Calls base.OpenSource directly, which skips this class's OpenSource override, and then
        /// starts FetchRoutine itself.
        /// </summary>
        public virtual void StartFetchWithOptions(string url, ResponseCallback callback = null)
        {
            base.OpenSource(url, callback);
            CoroutineManager.Instance.StartRoutine(FetchRoutine());
        }
        /// <summary>
        /// Same steps as StartUploadWithCallback: base.Bind first, then a separate PostRoutine.
        /// </summary>
        public virtual void StartUploadWithOptions(string url, string body, ResponseCallback callback = null)
        {
            base.Bind(url, body, callback);
            CoroutineManager.Instance.StartRoutine(PostRoutine());
        }
        /// <summary>
        /// Same steps as Initialize, reached without going through the override.
        /// </summary>
        public virtual void StartDownloadFallback(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Same steps as Initialize; it starts a separate DownloadRoutine that writes to the same
        /// three fields.
        /// </summary>
        public virtual void StartDownloadRetry(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersTwo()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same steps as Initialize.
        /// </summary>
        public virtual void StartDownloadSecondary(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Same steps as StartFetchWithOptions.
        /// </summary>
        public virtual void StartFetchSecondary(string url, ResponseCallback callback = null)
        {
            base.OpenSource(url, callback);
            CoroutineManager.Instance.StartRoutine(FetchRoutine());
        }
        /// <summary>
        /// Progress is held in Offset (bytes on disk), Timestamp (total bytes) and Volume (their
        /// ratio). Policy receives failures. Filter runs once, after the first ratio is computed.
        /// Options runs when the file is complete.
        /// </summary>
        private IEnumerator DownloadRoutine()
        {
            headRequest = UnityWebRequest.Head(this.SourcePath);
            yield return headRequest.SendWebRequest();
            // A failed HEAD request ends the routine before any file is opened, and Policy
            // receives the request's error text.
            if (headRequest.isNetworkError || headRequest.isHttpError)
            {
                if (this.Policy != null)
                    this.Policy(headRequest.error);
                yield break;
            }
            // Nhận độ lớn file
            long contentLength;
            // A missing or non-numeric size header stops the routine here, because both the range
            // end and the ratio need the total; Policy receives the same string that was used to
            // look up the header.
            if (!long.TryParse(headRequest.GetResponseHeader(Localization.Strings2.ContentLengthHeader()), out contentLength))
            {
                if (this.Policy != null)
                    this.Policy(Localization.Strings2.ContentLengthHeader());
                yield break;
            }
            // Timestamp holds the total size for the rest of the routine, and the copy loop below
            // runs until Offset reaches it.
            Timestamp = contentLength;
            // Nếu File ghi mới, xóa File cũ để ghi mới
            if (this.Mode == ApiEnvironment.Production && File.Exists(TargetPath))
            {
                // In Production mode the old file is removed, so OpenOrCreate starts from zero
                // bytes; in any other mode the existing bytes are kept and the download continues
                // after them.
                File.Delete(TargetPath);
            }
            // Mở luồng ghi File
            fileStream = new FileStream(TargetPath, FileMode.OpenOrCreate, FileAccess.Write);
            // Đặt độ lớn đã ghi vào
            Offset = fileStream.Length;
            // Example: 400 bytes on disk of a 1000-byte file gives Volume 0.4; without the float
            // casts, integer division would give 0.
            Volume = (float)Offset / (float)Timestamp;
            // Tính toán % đã ghi
            if (this.Filter != null)
            {
                this.Filter();
            }
            // Nếu File đã tải đủ, phát sự kiện
            if (Offset >= Timestamp)
            {
                // Set to exactly 1 because a target already past the size would give a ratio above
                // 1, for example 1200 of 1000.
                Volume = 1f;
                if (this.Options != null)
                {
                    this.Options();
                }
            }
            // Ngược lại, tải File
            else
            {
                // Cuộn tới đúng vị trí ghi
                fileStream.Seek(Offset, SeekOrigin.Begin);
                // Khởi tạo kết nối tải File
                downloadRequest = UnityWebRequest.Get(this.SourcePath);
                // The range runs from Offset to Timestamp - 1 inclusive, so with 400 of 1000 bytes
                // on disk it asks for bytes 400 through 999, the 600 still missing.
                downloadRequest.SetRequestHeader(Localization.Strings2.RangeHeader(), Localization.Strings2.RangePrefix() + Offset.ToString() + Localization.Strings2.RangeSeparator() + (Timestamp - 1).ToString());
                // The routine waits here until the whole response body is buffered.
                yield return downloadRequest.SendWebRequest();
                // On a network or HTTP error, Close2 closes the file and aborts both requests; the
                // bytes on disk are kept for the next attempt.
                if (downloadRequest.isNetworkError || downloadRequest.isHttpError)
                {
                    if (this.Policy != null)
                        this.Policy(downloadRequest.error);
                    Close2();
                    yield break;
                }
                // A 200 response to a range request means the server sent the whole file from byte
                // 0; the file is emptied and Offset is reset, because otherwise the full body
                // would be written after the old bytes.
                if (Offset > 0 && downloadRequest.responseCode == 200)
                {
                    fileStream.SetLength(0);
                    fileStream.Seek(0, SeekOrigin.Begin);
                    Offset = 0;
                }
                // readOffset counts the bytes of this response already written, while Offset also
                // includes the bytes that were on disk before.
                int readOffset = 0;
                // Example: Timestamp 1000, Offset 400 and a 600-byte body: the first pass writes
                // 600 bytes, Offset becomes 1000 and the loop ends. With a 500-byte body, Offset
                // stops at 900, and the next pass finds no bytes after readOffset 500.
                while (Offset < Timestamp)
                {
                    // IsMuted is tested on every pass, so setting it stops the copy and closes the
                    // file with the bytes written so far.
                    if (IsMuted)
                    {
                        Close2();
                        yield break;
                    }
                    // Waits one frame before each read of the buffer.
                    yield return null;
                    byte[] data = downloadRequest.downloadHandler.data;
                    // No bytes after readOffset while Offset is still below Timestamp means the
                    // body was shorter than the size given by the HEAD request; Policy is told,
                    // and the partial file is kept.
                    if (data == null || data.Length <= readOffset)
                    {
                        // Policy receives the header-name string here as well.
                        if (this.Policy != null)
                            this.Policy(Localization.Strings2.ContentLengthHeader());
                        Close2();
                        yield break;
                    }
                    // Takes every byte in the buffer that has not yet been written.
                    int count = data.Length - readOffset;
                    fileStream.Write(data, readOffset, count);
                    readOffset += count;   
                    Offset += count;
                    Volume = (float)Offset / (float)Timestamp;
                }
                // Reached only once Offset is at or past Timestamp.
                Volume = 1f;
                if (this.Options != null)
                {
                    this.Options();
                }
            }
            // Runs on both completion paths to release the file and the requests.
            Close2();
        }
        /// <summary>
        /// Teardown that DownloadRoutine calls on every exit after the file is opened;
        /// ResetTransfers and every abort method repeat these steps.
        /// </summary>
        public override void Close2()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersThree()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersFour()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same steps as Initialize.
        /// </summary>
        public virtual void StartDownloadThird(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersFive()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersSix()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersSeven()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same steps as Initialize.
        /// </summary>
        public virtual void StartDownloadFourth(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Same steps as StartUploadWithCallback.
        /// </summary>
        public virtual void StartUploadSecondary(string url, string body, ResponseCallback callback = null)
        {
            base.Bind(url, body, callback);
            CoroutineManager.Instance.StartRoutine(PostRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersEight()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersNine()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same steps as Initialize.
        /// </summary>
        public virtual void StartDownloadFifth(string source, string target, ApiEnvironment environment = ApiEnvironment.Sandbox, SignalHandler signalHandler = null, ActionHandler actionHandler = null, ProgressCallback progressCallback = null, ErrorCallback errorCallback = null)
        {
            base.Initialize(source, target, environment, signalHandler, actionHandler, progressCallback, errorCallback);
            CoroutineManager.Instance.StartRoutine(DownloadRoutine());
        }
        /// <summary>
        /// Sends a GET to SourcePath and logs the response code, body or error, and URL. It then
        /// calls Listener with a success flag, the body text or error, and the HTTP code. The
        /// request is a local variable, not a field, so the abort methods have no handle to abort
        /// it.
        /// </summary>
        private IEnumerator FetchRoutine()
        {
            UnityWebRequest request = UnityWebRequest.Get(this.SourcePath);
            yield return request.SendWebRequest();
            // ConnectionError and ProtocolError count as failure; any other result is treated as
            // success and the body text is read.
            if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError)
            {
                global::Logger.LogError(String.Format(Localization.Strings2.GetErrorFormat(), request.responseCode, request.error, this.SourcePath));
                this.Listener?.Invoke(false, request.error, request.responseCode);
            }
            else
            {
                global::Logger.Log(String.Format(Localization.Strings2.GetSuccessFormat(), request.responseCode, request.downloadHandler.text, this.SourcePath));
                this.Listener?.Invoke(true, request.downloadHandler.text, request.responseCode);
            }
        }
        public virtual void AbortTransfersTen()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Sends AlternatePath as UTF-8 bytes to SourcePath, using the method and content type from
        /// Localization.Strings2, and passes the reply to Listener.
        /// </summary>
        private IEnumerator PostRoutine()
        {
            byte[] body = new System.Text.UTF8Encoding().GetBytes(this.AlternatePath);
            UnityWebRequest request = new UnityWebRequest(this.SourcePath, Localization.Strings2.PostMethod());
            // A request built with this constructor has no handlers; without
            // DownloadHandlerBuffer, downloadHandler.text below could not be read.
            request.uploadHandler = new UploadHandlerRaw(body);
            request.downloadHandler = new DownloadHandlerBuffer();
            request.SetRequestHeader(Localization.Strings2.ContentTypeHeader(), Localization.Strings2.ContentTypeValue());
            yield return request.SendWebRequest();
            // Failure is judged by the same two results as in FetchRoutine; here both outcomes go
            // to Logger.Log.
            if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError)
            {
                global::Logger.Log(Localization.Strings2.PostErrorPrefix() + request.error);
                this.Listener?.Invoke(false, request.error, request.responseCode);
            }
            else
            {
                global::Logger.Log(Localization.Strings2.PostSuccessPrefix() + request.downloadHandler.text);
                this.Listener?.Invoke(true, request.downloadHandler.text, request.responseCode);
            }
        }
        /// <summary>
        /// Binding the url, body and callback also starts the POST at once, and each call starts a
        /// separate PostRoutine.
        /// </summary>
        public override void Bind(string url, string body, ResponseCallback callback = null)
        {
            base.Bind(url, body, callback);
            CoroutineManager.Instance.StartRoutine(PostRoutine());
        }
        /// <summary>
        /// Same steps as StartFetchWithOptions.
        /// </summary>
        public virtual void StartFetchThird(string url, ResponseCallback callback = null)
        {
            base.OpenSource(url, callback);
            CoroutineManager.Instance.StartRoutine(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2.
        /// </summary>
        public virtual void AbortTransfersEleven()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
        /// <summary>
        /// Same teardown as Close2; the file is closed before the requests are aborted and the
        /// routines halted.
        /// </summary>
        public virtual void AbortTransfersTwelve()
        {   
            if (fileStream != null)
            {
                fileStream.Flush();
                fileStream.Close();
                fileStream = null;
            }
            if (downloadRequest != null)
            {
                downloadRequest.Abort();
                downloadRequest = null;
            }
            if (headRequest != null)
            {
                headRequest.Abort();
                headRequest = null;
            }
            CoroutineManager.Instance.HaltSequence(DownloadRoutine());
            CoroutineManager.Instance.HaltSequence(PostRoutine());
            CoroutineManager.Instance.HaltSequence(FetchRoutine());
        }
    }
}
