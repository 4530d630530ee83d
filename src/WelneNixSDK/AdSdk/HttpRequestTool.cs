/*
 * Runs HTTP requests through UnityWebRequest coroutines on one lazily created, scene-persistent
 * component, keeping at most MaxConcurrentRequests in flight and queueing the rest.
 * SendRequestCore packs the call into a RequestData, then either starts Download at once or
 * enqueues it; every Download that ends calls FinishRequest, which frees its slot and starts the
 * next queued request. Download retries timeouts and status-less failures up to maxRetries times,
 * then hands the outcome to the byte callback, the text callback or both. _activeRequests and
 * _cancelledRequests link CancelRequest1 to the running coroutine, which checks the cancelled set
 * once its attempt ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Strings;
using UnityEngine;
using UnityEngine.Networking;

namespace AdSdk
{
    /// <summary>
    /// The execution-order attribute makes Unity run this component's event methods, here only
    /// OnApplicationQuit, before those of components with a higher order value.
    /// </summary>
    [DefaultExecutionOrder(-1000)]
    public sealed class HttpRequestTool : MonoBehaviour
    {
        private static readonly object _lock = new object();
        /// <summary>
        /// Filled on the first Instance read and never reset here; volatile and _lock together back
        /// the double-checked creation in Instance.
        /// </summary>
        private static volatile HttpRequestTool _instance;

        /// <summary>
        /// Set by OnApplicationQuit so that Instance stops creating new objects while the
        /// application shuts down.
        /// </summary>
        private static bool _isShuttingDown = false;

        public static HttpRequestTool Instance
        {
            get
            {
                // After quit this returns null even if an instance still exists, so callers must
                // null-check the result.
                if (_isShuttingDown) return null;

                if (_instance == null)
                {
                    lock (_lock)
                    {
                        if (_instance == null)
                        {
                            // The object is hidden, not saved with the scene and kept across scene
                            // loads, so one instance serves the whole session.
                            var go = new GameObject(StringTable.GetToolObjectName());
                            go.hideFlags = HideFlags.HideAndDontSave;
                            _instance = go.AddComponent<HttpRequestTool>();
                            DontDestroyOnLoad(go);
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// Inspector fields read on every SendRequestCore call, so changing them affects only
        /// requests sent afterwards.
        /// </summary>
        [Header("请求配置")]
        [Tooltip("最大并发请求数")]
        public int MaxConcurrentRequests = 6;

        [Tooltip("默认请求超时时间(秒)")]
        public float DefaultTimeout = 8f;

        [Tooltip("自动重试次数")]
        public int MaxRetryCount = 2;

        /// <summary>
        /// Holds requests waiting for a free slot; it also serves as the lock object for
        /// _activeRequestsCount.
        /// </summary>
        private readonly Queue<RequestData> _requestQueue = new Queue<RequestData>(16);
        /// <summary>
        /// Counts running Download coroutines and is only changed under the _requestQueue lock.
        /// </summary>
        private int _activeRequestsCount = 0;

        /// <summary>
        /// Maps request id to the UnityWebRequest of its current attempt; an entry exists only
        /// while an attempt is sending, not while a retry is waiting.
        /// </summary>
        private readonly Dictionary<string, UnityWebRequest> _activeRequests = new Dictionary<string, UnityWebRequest>();
        /// <summary>
        /// Ids aborted by CancelRequest1; Download removes an id when it sees it and then ends
        /// without calling any callback.
        /// </summary>
        private readonly HashSet<string> _cancelledRequests = new HashSet<string>();

        public enum HttpMethod { Get = 0, Post = 1, Put = 2, Delete = 3, Patch = 4 }

        /// <summary>
        /// Per-request settings copied by value into each Download coroutine; maxRetries is read
        /// from MaxRetryCount when the request is created.
        /// </summary>
        private struct RequestData
        {
            public string requestId;
            public string url;
            public HttpMethod method;
            public byte[] body;
            public Action<bool, byte[]> binaryCallback;
            public Action<bool, string> textCallback;
            public float timeoutSeconds;
            public int maxRetries;
            public Dictionary<string, string> headers;
            /// <summary>
            /// SendRequestCore always sets this to CancellationToken.None, so cancelling by id
            /// through CancelRequest1 is the only way to stop a request early.
            /// </summary>
            public CancellationToken cancellationToken;
        }

        /// <summary>
        /// Encodes postData as UTF-8 before sending; a null postData sends no body bytes. Only the
        /// text callback is given, so the result arrives as a decoded string.
        /// </summary>
        public string SendTextRequest1(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            byte[] bytes = postData != null ? Encoding.UTF8.GetBytes(postData) : null;
            return SendRequestCore(uri, method, bytes, null, callback, timeout, headers);
        }

        /// <summary>
        /// This and the numbered variants up to SendTextRequest13 forward their arguments unchanged
        /// to SendTextRequest1.
        /// </summary>
        public string SendTextRequest2(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest3(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest4(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest5(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest6(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest7(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest8(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest9(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest10(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest11(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest12(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        public string SendTextRequest13(string uri, HttpMethod method = HttpMethod.Get, string postData = null, Action<bool, string> callback = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendTextRequest1(uri, method, postData, callback, timeout, headers);
        }

        /// <summary>
        /// This and the other SendFormRequest and SendBinaryRequest variants pass raw bytes and
        /// both callback kinds straight to SendRequestCore.
        /// </summary>
        public string SendFormRequest1(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendFormRequest2(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendFormRequest3(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendFormRequest4(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendFormRequest5(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendFormRequest6(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendFormRequest7(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendBinaryRequest1(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendBinaryRequest2(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendBinaryRequest3(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendBinaryRequest4(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        public string SendBinaryRequest5(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            return SendRequestCore(uri, method, postData, callbackBytes, callbackString, timeout, headers);
        }

        /// <summary>
        /// Returns the new request id at once, before any network work, so the caller can later
        /// pass it to CancelRequest1.
        /// </summary>
        public string SendRequestCore(string uri, HttpMethod method = HttpMethod.Get, byte[] postData = null, Action<bool, byte[]> callbackBytes = null, Action<bool, string> callbackString = null, float? timeout = null, Dictionary<string, string> headers = null)
        {
            // The id is a fresh GUID rendered with a format string from the string table.
            string requestId = Guid.NewGuid().ToString(StringTable.CachedString642());
            // Before use, the url has every occurrence of one string-table value replaced by
            // another, and a missing timeout falls back to DefaultTimeout.
            var request = new RequestData
            {
                requestId = requestId,
                url = uri.Replace(StringTable.GetString4(), StringTable.GetString10()),
                method = method,
                body = postData,
                binaryCallback = callbackBytes,
                textCallback = callbackString,
                timeoutSeconds = timeout ?? DefaultTimeout,
                maxRetries = MaxRetryCount,
                headers = headers,
                cancellationToken = CancellationToken.None
            };

            // The count check and the enqueue share one lock with FinishRequest, so a slot freed
            // there cannot be missed between the check and the enqueue.
            lock (_requestQueue)
            {
                // With the default of 6, the seventh concurrent call is queued; when one of the
                // six finishes, FinishRequest drops the count to 5, raises it back to 6 and starts
                // the queued one.
                if (_activeRequestsCount < MaxConcurrentRequests)
                {
                    _activeRequestsCount++;
                    StartCoroutine(Download(request));
                }
                else _requestQueue.Enqueue(request);
            }

            return requestId;
        }

        /// <summary>
        /// Unity calls this when the application quits; afterwards Instance returns null.
        /// </summary>
        private void OnApplicationQuit()
        {
            _isShuttingDown = true;
        }

        /// <summary>
        /// Each loop pass builds a fresh UnityWebRequest, because a sent request cannot be sent
        /// again.
        /// </summary>
        private IEnumerator Download(RequestData requestInfo)
        {
            int retryCount = 0;
            bool success = false;
            byte[] resultBytes = null;

            // With maxRetries 2 the loop allows up to three attempts, since the counter is
            // compared with <= and counts from 0.
            while (retryCount <= requestInfo.maxRetries && !requestInfo.cancellationToken.IsCancellationRequested)
            {
                UnityWebRequest request = CreateRequest(requestInfo);
                string requestId = requestInfo.requestId;

                // The attempt is registered before sending, so CancelRequest1 can find and abort
                // it while it runs.
                lock (_activeRequests)
                {
                    _activeRequests[requestId] = request;
                }

                // The deadline is measured with realtimeSinceStartup, which is not affected by
                // Time.timeScale.
                float startTime = Time.realtimeSinceStartup;
                bool timedOut = false;
                var operation = request.SendWebRequest();

                while (!operation.isDone)
                {
                    // The coroutine checks the timeout itself once per frame, on top of the
                    // request's own whole-second timeout set in CreateRequest.
                    if (Time.realtimeSinceStartup - startTime > requestInfo.timeoutSeconds)
                    {
                        timedOut = true;
                        request.Abort();
                        break;
                    }
                    yield return null;
                }

                // Removing the id from both collections under one lock lets exactly one side act
                // on a cancel: either CancelRequest1 found the entry, or the attempt had already
                // been unregistered.
                bool cancelled;
                lock (_activeRequests)
                {
                    _activeRequests.Remove(requestId);
                    cancelled = _cancelledRequests.Remove(requestId);
                }

                // A cancelled request frees its slot but never calls the callbacks, so callers
                // waiting on a callback get nothing.
                if (cancelled || requestInfo.cancellationToken.IsCancellationRequested)
                {
                    request.Dispose();
                    FinishRequest();
                    yield break;
                }

                // A timeout waits before retrying: 0.5 s after the first, 1.0 s after the second;
                // when the retries run out, the loop exits with success false and no bytes.
                if (timedOut)
                {
                    retryCount++;
                    if (retryCount > requestInfo.maxRetries)
                    {
                        request.Dispose();
                        break;
                    }
                    // While this wait runs, the request is not in _activeRequests, so a cancel
                    // sent now finds nothing and has no effect.
                    yield return new WaitForSeconds(0.5f * retryCount);
                    request.Dispose();
                    continue;
                }

                DebugLogger.LogInfoPortion(string.Format(StringTable.GetStatusLogFormat(), request.result.ToString(), request.responseCode));

                // Success ends the loop with the downloaded body, which may be null if there is no
                // download handler.
                if (request.result == UnityWebRequest.Result.Success)
                {
                    resultBytes = request.downloadHandler?.data;
                    success = true;
                    request.Dispose();
                    break;
                }
                else if (request.responseCode >= 400)
                {
                    // A status of 400 or higher is final: it is not retried, and its response body
                    // is passed on with success false.
                    resultBytes = request.downloadHandler?.data;
                    request.Dispose();
                    break;
                }

                // Any other failure, such as one with no HTTP status, retries at once with no
                // delay and uses up one attempt.
                retryCount++;
                request.Dispose();
            }

            // The byte callback runs first, then the text callback; if either throws, the
            // exception is only logged, so FinishRequest still frees the slot.
            try
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetResultLogFormat(), success, resultBytes));
                requestInfo.binaryCallback?.Invoke(success, resultBytes);
                if (requestInfo.textCallback != null)
                {
                    // A null result reaches the text callback as an empty string rather than null.
                    var rstr = resultBytes != null ? Encoding.UTF8.GetString(resultBytes) : string.Empty;
                    requestInfo.textCallback.Invoke(success, rstr);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetErrorLogFormat(), ex));
            }

            // Reached after success, final failure or exhausted retries; the cancel path calls
            // FinishRequest separately before leaving.
            FinishRequest();
        }

        /// <summary>
        /// Releases a slot and, if work is waiting, hands it straight to the next queued request,
        /// so the count goes down and back up and never drops below what is running.
        /// </summary>
        private void FinishRequest()
        {
            lock (_requestQueue)
            {
                _activeRequestsCount--;
                if (_requestQueue.Count > 0)
                {
                    _activeRequestsCount++;
                    StartCoroutine(Download(_requestQueue.Dequeue()));
                }
            }
        }

        /// <summary>
        /// Builds one attempt's request from RequestData; the HTTP verb strings for POST, PUT and
        /// PATCH come from the string table.
        /// </summary>
        private UnityWebRequest CreateRequest(RequestData requestInfo)
        {
            UnityWebRequest request;
            switch (requestInfo.method)
            {
                // POST, PUT and PATCH upload the body as raw bytes; no Content-Type is set here,
                // so it must come from the headers dictionary if needed.
                case HttpMethod.Post:
                    request = new UnityWebRequest(requestInfo.url, StringTable.GetPostMethod());
                    request.uploadHandler = new UploadHandlerRaw(requestInfo.body);
                    break;
                case HttpMethod.Put:
                    request = new UnityWebRequest(requestInfo.url, StringTable.GetPutMethod());
                    request.uploadHandler = new UploadHandlerRaw(requestInfo.body);
                    break;
                case HttpMethod.Patch:
                    request = new UnityWebRequest(requestInfo.url, StringTable.GetPatchMethod());
                    request.uploadHandler = new UploadHandlerRaw(requestInfo.body);
                    break;
                // DELETE and GET send no body; any other enum value falls back to GET.
                case HttpMethod.Delete:
                    request = UnityWebRequest.Delete(requestInfo.url);
                    break;
                default:
                    request = UnityWebRequest.Get(requestInfo.url);
                    break;
            }
            // Every method gets a buffering download handler so Download can read the response
            // bytes, including the error bodies of 4xx and 5xx replies.
            request.downloadHandler = new DownloadHandlerBuffer();
            // The cast drops the fraction, so 8.7 seconds becomes 8; a value below 1 becomes 0,
            // which UnityWebRequest treats as no timeout, leaving only the coroutine's own check.
            request.timeout = (int)requestInfo.timeoutSeconds;
            // Disposing the request also disposes both handlers, which is why Download calls only
            // request.Dispose.
            request.disposeDownloadHandlerOnDispose = true;
            request.disposeUploadHandlerOnDispose = true;
            // Headers are applied in dictionary order; a null dictionary adds none.
            if (requestInfo.headers != null)
            {
                foreach (var header in requestInfo.headers)
                {
                    request.SetRequestHeader(header.Key, header.Value);
                }
            }
            return request;
        }

        /// <summary>
        /// Only a request that has an attempt in flight can be cancelled; an id that is queued,
        /// waiting between retries or already finished is ignored.
        /// </summary>
        public void CancelRequest1(string requestId)
        {
            lock (_activeRequests)
            {
                if (_activeRequests.TryGetValue(requestId, out var request))
                {
                    // Abort makes the running operation finish, so Download leaves its wait loop,
                    // finds the id in _cancelledRequests and exits without calling the callbacks.
                    request.Abort();
                    _activeRequests.Remove(requestId);
                    _cancelledRequests.Add(requestId);
                }
            }
        }

        /// <summary>
        /// CancelRequest2 through CancelRequest12 each forward to CancelRequest1.
        /// </summary>
        public void CancelRequest2(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest3(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest4(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest5(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest6(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest7(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest8(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest9(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest10(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest11(string requestId)
        {
            CancelRequest1(requestId);
        }

        public void CancelRequest12(string requestId)
        {
            CancelRequest1(requestId);
        }

        /// <summary>
        /// Drops requests still waiting in the queue; they never start and never call their
        /// callbacks, while requests already running are not affected. ClearPendingRequests2
        /// forwards here.
        /// </summary>
        public void ClearPendingRequests1()
        {
            lock (_requestQueue) _requestQueue.Clear();
        }

        public void ClearPendingRequests2()
        {
            ClearPendingRequests1();
        }

        /// <summary>
        /// This and the numbered variants up to GetOrCreateInstance13 return Instance, so they
        /// create the component on first use and return null after application quit.
        /// </summary>
        public static HttpRequestTool GetOrCreateInstance1()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance2()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance3()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance4()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance5()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance6()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance7()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance8()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance9()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance10()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance11()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance12()
        {
            return Instance;
        }

        public static HttpRequestTool GetOrCreateInstance13()
        {
            return Instance;
        }
    }
}
