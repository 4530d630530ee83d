/*
 * Runs coroutines and callbacks on Unity's main thread through one hidden MonoBehaviour that is
 * created on demand and kept across scene loads. The static methods only record requests: a
 * stop-all flag, stop IDs, start IDs with their routines, and callback pairs. The instance's
 * Update drains them each frame in a fixed order: stop-all, then every pending stop, then one
 * pending start, then every early callback, then one late callback. IDs come from one shared
 * counter, so a caller can cancel a coroutine whether it is still waiting to start or already
 * running. The numbered variants forward unchanged to their base methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;
using UnityEngine;

namespace AdSdk
{
[NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
[NotObfuscatedCauseAttribute("Namespace: Because the type might be a type called through reflection.")]
[NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
[NotObfuscatedCauseAttribute("Class: Because the type might be a type called through reflection.")]
public class IEnumeratorTool : UnityEngine.MonoBehaviour
{
	#region 公开方法
    /// <summary>
    /// 开启协程
    /// </summary>
    /// <param name="routine"></param>
    public static int RegisterCoroutine(IEnumerator routine)
	{
		// Makes sure the host object exists, because nothing queued here runs until its Update is
		// called.
		CheckAndCreateGameObject();

        // The counter starts at -1, so the first ID is 0 and each registration adds one. For
        // example, the third call ever returns 2.
        count++;
        _startQueue.Enqueue(count);
        // The routine waits in the pending dictionary until Update starts it. Because the counter
        // only grows, this never overwrites an earlier entry.
        _cacheStartDic[count] = routine;

        // The returned ID is the handle that RequestStopCoroutine expects.
        return count;
    }

    public static int RegisterCoroutine2(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine3(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine4(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine5(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine6(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine7(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine8(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine9(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine10(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine11(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine12(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine13(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine14(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine15(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    public static int RegisterCoroutine16(IEnumerator routine)
    {
        return RegisterCoroutine(routine);
    }

    /// <summary>
    /// 停止协程
    /// </summary>
    /// <param name="id">协程唯一ID</param>
    public static void RequestStopCoroutine(int id)
	{
		CheckAndCreateGameObject();
		// Stopping is deferred. Update handles every queued stop before it starts anything, so
		// stopping an ID that was registered in the same frame removes its pending routine, and
		// the later start attempt for that ID logs that it does not exist.
		_stopQueue.Enqueue(id);
	}

    public static void RequestStopCoroutine2(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine3(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine4(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine5(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine6(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine7(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine8(int id)
    {
        RequestStopCoroutine(id);
    }

    public static void RequestStopCoroutine9(int id)
    {
        RequestStopCoroutine(id);
    }

    /// <summary>
    /// 加入主线程执行队列，下一次Update时全部执行
    /// </summary>
    /// <param name="action">主线程执行的action</param>
    /// <param name="onComplete">action之后执行的action</param>
    public static void QueueEarlyCallback(Action action, Action onComplete = null)
    {
        // GameObjects may only be created on the main thread, so a call from another thread skips
        // creation once the main thread ID is known. Such callbacks wait until some main-thread
        // call creates the instance. While the ID is still -1, creation is attempted on any
        // thread.
        if (_mainThreadId == -1 || System.Threading.Thread.CurrentThread.ManagedThreadId == _mainThreadId)
        {
            CheckAndCreateGameObject();
        }

        CallbackPair handler = new CallbackPair()
        {
            Work = action,
            Completion = onComplete
        };
        // The lock is needed because this method may run on other threads while Update dequeues on
        // the main thread.
        lock (_delQueue)
        {
            _delQueue.Enqueue(handler);
        }
    }

    /// <summary>
    /// -1 means the main thread has not been recorded yet.
    /// </summary>
    private static int _mainThreadId = -1;

    /// <summary>
    /// Runs once before the first scene loads, on the main thread, which gives QueueEarlyCallback a
    /// reference ID to compare against.
    /// </summary>
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    private static void RecordMainThread()
    {
        _mainThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
    }

    public static void QueueEarlyCallback2(Action action, Action onComplete = null)
    {
        QueueEarlyCallback(action, onComplete);
    }

    public static void QueueEarlyCallback3(Action action, Action onComplete = null)
    {
        QueueEarlyCallback(action, onComplete);
    }

    /// <summary>
    /// 加入主线程执行队列，每帧执行一个
    /// </summary>
    /// <param name="action">主线程执行的action</param>
    /// <param name="onComplete">action之后执行的action</param>
    public static void QueueLateCallback(Action action, Action onComplete = null)
    {
        // Late callbacks run one per frame, so three queued in one frame run over three
        // consecutive Updates.
        CheckAndCreateGameObject();

        CallbackPair handler = new CallbackPair()
        {
            Work = action,
            Completion = onComplete
        };
        _delQueueNextFrame.Enqueue(handler);
    }

    public static void QueueLateCallback2(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback3(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback4(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback5(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback6(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback7(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback8(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback9(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback10(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback11(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback12(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback13(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback14(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    public static void QueueLateCallback15(Action action, Action onComplete = null)
    {
        QueueLateCallback(action, onComplete);
    }

    /// <summary>
    /// 确保实例存在
    /// </summary>
    static void CheckAndCreateGameObject()
	{
		// Unity's overloaded equality also treats a destroyed object as null, so a destroyed
		// instance is replaced here.
		if (null == _instance)
		{
			// DontDestroyOnLoad keeps queued and running work alive across scene changes.
			GameObject gameObject = new GameObject("_IEnumeratorTool");
			//不删除
			GameObject.DontDestroyOnLoad(gameObject);
			//添加脚本
			_instance = gameObject.AddComponent<IEnumeratorTool>();
        }
    }
 #endregion   
    static IEnumeratorTool _instance = null;
    /// <summary>
    /// IDs waiting to be stopped, in request order.
    /// </summary>
    private static Queue<int> _stopQueue = new Queue<int>();
    /// <summary>
    /// IDs waiting to be started, in registration order.
    /// </summary>
    private static Queue<int> _startQueue = new Queue<int>();
    /// <summary>
    /// Callbacks that are all drained in the next Update. Access to this queue goes through a lock
    /// on the queue itself.
    /// </summary>
    private static Queue<CallbackPair> _delQueue = new Queue<CallbackPair>();
    private static Queue<CallbackPair> _delQueueNextFrame = new Queue<CallbackPair>();
    /// <summary>
    /// Routines that are registered but not yet started, keyed by ID.
    /// </summary>
    private static Dictionary<int, IEnumerator> _cacheStartDic = new Dictionary<int, IEnumerator>();
    /// <summary>
    /// Coroutines that have been started, keyed by ID. An ID moves from the pending dictionary into
    /// this one when it starts, so at any time it is in only one of the two.
    /// </summary>
    private static Dictionary<int, Coroutine> _cacheMapDic = new Dictionary<int, Coroutine>();
    static int count = -1;

    /// <summary>
    /// Set by RequestStopAll and consumed at the start of the next Update.
    /// </summary>
    static bool isStopAll = false;

    /// <summary>
    /// 销毁所有
    /// </summary>
    public static void RequestStopAll()
    {
        CheckAndCreateGameObject();
        // Only sets the flag. The actual stop happens in the next Update, before any other queue
        // is processed.
        isStopAll = true;
    }

    public static void RequestStopAll2()
    {
        RequestStopAll();
    }

    public static void RequestStopAll3()
    {
        RequestStopAll();
    }

    void Update()
    {
        if(isStopAll)
        {
            // Stops every coroutine started on this component, including delayed callbacks. It
            // also drops pending starts and stops. The counter is not reset, so IDs issued
            // afterwards keep rising.
            StopAllCoroutines();
            _startQueue.Clear();
            _cacheStartDic.Clear();
            _cacheMapDic.Clear();
            _stopQueue.Clear();
            isStopAll = false;
        }

        // All stops are handled before the single start, so a stop and a start requested in the
        // same frame never race.
        while (_stopQueue.Count > 0)
        {
            int t = _stopQueue.Dequeue();
            // Running case: the stored Coroutine handle is stopped and its ID is forgotten.
            if (_cacheMapDic.TryGetValue(t,out Coroutine cor))
            {
                StopCoroutine(cor);
                _cacheMapDic.Remove(t);
            }
            else if (!_cacheStartDic.Remove(t))
            {
                // This is reached when the ID is neither running nor pending, for example when it
                // was already stopped or was never issued.
                UnityEngine.Debug.LogErrorFormat("stop routine {0} failed; routine not exist",t);
                DebugLogger.LogWarningReport($"stop routine {t} failed; routine not exist");
            }
        }

        // At most one coroutine starts per frame, so five registered at once start over five
        // Updates.
        if (_startQueue.Count > 0)
        {
            int t = _startQueue.Dequeue();
            if (_cacheStartDic.TryGetValue(t, out IEnumerator routine))
            {
                // Removing the entry from the pending dictionary before starting moves the ID into
                // the running map.
                _cacheStartDic.Remove(t);
                Coroutine cor = StartCoroutine(routine);
                _cacheMapDic[t] = cor;
            }
            else
            {
                // This is reached when the ID was stopped before its turn to start came.
                UnityEngine.Debug.LogErrorFormat("start routine {0} failed,routine not exist",t);
                DebugLogger.LogWarningAssigned($"start routine {t} failed,routine not exist",t);
            }
        }
        // The count is checked again on each pass, so callbacks that enqueue more early callbacks
        // get them run in the same frame.
        while (true)
        {
            CallbackPair handler;
            // The lock is held only while dequeuing, so other threads can keep enqueuing while a
            // callback runs.
            lock (_delQueue)
            {
                if (_delQueue.Count == 0) break;
                handler = _delQueue.Dequeue();
            }
            // Completion runs directly after Work. An exception in Work leaves the loop, skipping
            // its Completion and the rest of the queue for that frame.
            handler.Work?.Invoke();
            handler.Completion?.Invoke();
        }
        // Unlike the early queue, only one late callback runs per Update.
        if (_delQueueNextFrame.Count > 0)
        {
            var handler = _delQueueNextFrame.Dequeue();
            handler.Work?.Invoke();
            handler.Completion?.Invoke();
        }
    }

    /// <summary>
    /// Holds a work action and an optional follow-up. Either one may be null, and null entries are
    /// skipped when the pair runs.
    /// </summary>
    public class CallbackPair
{
    public Action Work;
    public Action Completion;
}

    public static void InvokeAfterDelay(float time, Action del)
    {
        CheckAndCreateGameObject();
        // The delay goes through the start queue, so the wait begins only when an Update starts
        // it. The ID is discarded, so only RequestStopAll can cancel the delay.
        RegisterCoroutine6(WaitForSecond(time, del));
    }

    public static void InvokeAfterDelay2(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay3(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay4(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay5(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay6(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay7(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay8(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay9(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay10(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay11(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay12(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay13(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay14(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay15(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    public static void InvokeAfterDelay16(float time, Action del)
    {
        InvokeAfterDelay(time, del);
    }

    /// <summary>
    /// 延时执行的逻辑
    /// </summary>
    /// <param name="second"></param>
    /// <param name="del"></param>
    /// <returns></returns>
    private static IEnumerator WaitForSecond(float second, Action del)
    {
        // WaitForSeconds counts scaled game time, so a time scale of 0 postpones the callback
        // indefinitely.
        yield return new WaitForSeconds(second);
        del?.Invoke();
    }
}
}
