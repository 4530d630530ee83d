/*
 * A process-wide publish/subscribe hub routes each message by its compile-time type to handlers
 * registered for that type, all through one lazily created instance and its many static aliases.
 * Subscribe and SubscribeSticky add prioritized handlers under a single lock. Publish takes a
 * snapshot of the matching handlers under that lock and then invokes them outside it. Removal
 * methods prune entries by handler or by owning target. A second, separately locked queue holds
 * deferred publishes, which run only when one of the drain methods is called, such as from a
 * per-frame Update.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

namespace AdSdk
{
    /// <summary>
    /// Message Bus - 全局消息总线
    /// 用于事件驱动通信，实现组件间松耦合
    /// </summary>
    public sealed class EventBus
    {
        /// <summary>
        /// Each list is re-sorted by descending priority after every add, so Publish can walk it in
        /// order. Unsubscribe, Publish and RemoveTarget delete a key once its list becomes empty.
        /// </summary>
        private readonly  Dictionary<Type, List<Subscription>> subscribers = new Dictionary<Type, List<Subscription>>();

        /// <summary>
        /// Guards only the subscriber table. The deferred queue is locked on itself, so the two
        /// locks can be held independently.
        /// </summary>
        private readonly  object syncRoot = new object();

        /// <summary>
        /// With its default thread-safety mode, Lazy&lt;T&gt; creates the instance once on first
        /// access, even when threads race. The private constructor makes this the only instance.
        /// </summary>
        private static readonly  Lazy<EventBus> lazyInstance = new Lazy<EventBus>(() => new EventBus());

        /// <summary>
        /// 订阅一次性事件（执行一次后自动移除）
        /// </summary>
        /// <typeparam name="T0">事件类型，必须实现IMessage接口</typeparam>
        /// <param name="priority">优先级，数值越大越先执行</param>
        public void SubscribeSticky<T0>(Action<T0> handler, int priority = 0, object target = null) where T0 : IMessage
        {
            if (handler == null)
            {
                Debug.LogError(Strings.StringTable.K1njDks7());
                return;
            }

            lock (syncRoot)
            {
                Type type = typeof(T0);

                if (!subscribers.ContainsKey(type))
                {
                    subscribers[type] = new List<Subscription>();
                }

                // There is no duplicate check here, unlike Subscribe, so the same handler and
                // target can be registered repeatedly and will run once per registration.
                subscribers[type].Add(new Subscription {
                    Handler = handler,
                    Priority = priority,
                    Sticky = true,
                    Target = target
                });
                // OrderByDescending is stable, so equal priorities keep their insertion order:
                // adding priorities 0, 5, 0 yields 5, then the first 0, then the second 0. The
                // list is replaced rather than sorted in place.
                subscribers[type] = subscribers[type].OrderByDescending(subscription => subscription.Priority).ToList();
            }
        }

        public void Unsubscribe<TMessage>(Action<TMessage> handler, object target = null) where TMessage : IMessage
        {
            if (handler == null) return;

            lock (syncRoot)
            {
                Type type = typeof(TMessage);
                if (!subscribers.ContainsKey(type)) return;

                // Matches on delegate equality plus the same target reference (two nulls match),
                // and removes sticky and normal entries alike.
                subscribers[type].RemoveAll(subscription =>
                    ((Delegate)subscription.Handler).Equals(handler) && subscription.Target == target);

                // Dropping the emptied key keeps HasSubscribers from reporting a type with no
                // handlers.
                if (subscribers[type].Count == 0)
                    subscribers.Remove(type);
            }
        }

        /// <summary>
        /// 订阅事件（同一处理器和对象只订阅一次）
        /// </summary>
        /// <typeparam name="T0">事件类型，必须实现IMessage接口</typeparam>
        /// <param name="priority">优先级，数值越大越先执行</param>
        public void Subscribe<T0>(Action<T0> handler, int priority = 0, object target = null) where T0 : IMessage
        {
            if (handler == null)
            {
                Debug.LogError(Strings.StringTable.K1njDks7());
                return;
            }

            lock (syncRoot)
            {
                Type type = typeof(T0);

                if (!subscribers.ContainsKey(type))
                {
                    subscribers[type] = new List<Subscription>();
                }

                // Delegate equality compares both the method and its bound instance, and target is
                // compared by reference. The same method on another object, or the same handler
                // with a different target, is therefore allowed; only the exact pair is rejected
                // with a warning.
                if (subscribers[type].Any(subscription =>
                    subscription.Handler.Equals(handler) && subscription.Target == target))
                {
                    Debug.LogWarning(Strings.StringTable.X1aAr8co() + type.Name);
                    return;
                }

                subscribers[type].Add(new Subscription {
                    Handler = handler,
                    Priority = priority,
                    Target = target
                });
                subscribers[type] = subscribers[type].OrderByDescending(subscription => subscription.Priority).ToList();
            }
        }

        /// <summary>
        /// 发布事件
        /// </summary>
        /// <typeparam name="TMessage">事件类型</typeparam>
        /// <param name="message">事件实例</param>
        public void Publish<TMessage>(TMessage message) where TMessage : IMessage
        {
            if (message == null)
            {
                Debug.LogError(Strings.StringTable.cwu());
                return;
            }

            // Both lists are filled under the lock. active is a snapshot, so handlers that
            // subscribe or unsubscribe during dispatch do not change this pass.
            List<Subscription> active = new List<Subscription>();
            List<Subscription> toRemove = new List<Subscription>();

            lock (syncRoot)
            {
                // Lookup uses the generic argument, so a derived message published through a base
                // type argument reaches only handlers subscribed to that base type.
                Type type = typeof(TMessage);

                if (!subscribers.ContainsKey(type))
                {
                    return; // 没有订阅者，直接返回
                }

                // 检查并清理已销毁的 MonoBehaviour 监听器
                foreach (Subscription subscription in subscribers[type])
                {
                    // Unity overloads == so that a destroyed object equals null even though the
                    // reference is still set; such entries are dropped without being called.
                    // Targets that are not Unity objects, including null, are never pruned here.
                    if (subscription.Target is UnityEngine.Object unityObj && unityObj == null)
                    {
                        // 监听器已被销毁，标记为待移除
                        toRemove.Add(subscription);
                        continue;
                    }

                    // 收集有效的监听器
                    active.Add(subscription);

                    // Once 监听器执行后也需要移除
                    if (subscription.Sticky)
                    {
                        // A sticky entry is dispatched and removed in the same pass. It is already
                        // gone when its handler runs, so a second Publish, even one made from
                        // inside that handler, will not reach it.
                        toRemove.Add(subscription);
                    }
                }

                // 清理已销毁和已执行的监听器
                foreach (Subscription value in toRemove)
                {
                    subscribers[type].Remove(value);
                }

                // 如果该事件类型已无监听器，移除字典项并释放内存
                if (subscribers[type].Count == 0)
                {
                    subscribers.Remove(type);
                }
            }

            // 执行监听器（锁外执行）
            foreach (Subscription subscription in active)
            {
                // Each handler is isolated: an exception is logged with the message type name, and
                // dispatch continues with the next handler. The cast holds because entries are
                // stored under the type of the same generic parameter.
                try
                {
                    ((Action<TMessage>) subscription.Handler)(message);
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.yjXq3qKq() + typeof(TMessage).Name + Strings.StringTable.CachedString415() + ex.Message);
                }
            }
        }

        /// <summary>
        /// 取消该对象的所有订阅
        /// </summary>
        public void RemoveTarget(object target)
        {
            // Null is rejected, so entries subscribed without a target are not swept here; only
            // Unsubscribe, sticky delivery or Clear remove those.
            if (target == null) return;

            lock (syncRoot)
            {
                List<Type> emptyTypes = new List<Type>();

                // Empty keys are collected and removed after the loop, because removing dictionary
                // entries while enumerating it would throw.
                foreach (var valuePair in subscribers)
                {
                    // 移除该listener的所有订阅
                    valuePair.Value.RemoveAll(subscription => subscription.Target == target);

                    // 如果该事件类型已无监听器，记录待移除
                    if (valuePair.Value.Count == 0)
                    {
                        emptyTypes.Add(valuePair.Key);
                    }
                }

                // 移除空的事件类型
                foreach (Type value in emptyTypes)
                {
                    subscribers.Remove(value);
                }
            }
        }

        /// <summary>
        /// 订阅记录
        /// </summary>
        private class Subscription
        {
            public Delegate Handler { get; set; }
            public int Priority { get; set; }
            /// <summary>
            /// True only for SubscribeSticky entries, which Publish removes after one delivery.
            /// </summary>
            public bool Sticky { get; set; }
            /// <summary>
            /// Optional owner, compared by reference, used for duplicate detection, RemoveTarget
            /// and destroyed-object pruning.
            /// </summary>
            public object Target { get; set; }
        }

        /// <summary>
        /// Holds deferred Publish calls and also serves as its own lock object.
        /// </summary>
        private readonly Queue<Action> mainThreadQueue = new Queue<Action>();

        private EventBus()
        {
        }

        /// <summary>
        /// Every static accessor below returns this same instance.
        /// </summary>
        public static EventBus Instance => lazyInstance.Value;

        /// <summary>
        /// 处理主线程事件队列（应在Unity Update中调用）
        /// </summary>
        public void DrainQueue()
        {
            Action[] pending;
            lock (mainThreadQueue)
            {
                // Copying and then clearing under the lock lets the actions run without holding
                // it, so other threads can keep enqueuing. Anything enqueued while these actions
                // run waits for the next drain.
                pending = mainThreadQueue.ToArray();
                mainThreadQueue.Clear();
            }
            foreach (Action action in pending)
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    Debug.LogError(Strings.StringTable.qe_QDTvM() + ex.Message);
                }
            }
        }

        public static EventBus GetInstance() => lazyInstance.Value;

        /// <summary>
        /// 检查是否有特定事件的订阅者
        /// </summary>
        public bool HasSubscribers<TMessage>() where TMessage : IMessage
        {
            lock (syncRoot)
            {
                Type type = typeof(TMessage);
                // Entries whose Unity targets were destroyed still count here until a Publish
                // prunes them.
                return subscribers.ContainsKey(type) && subscribers[type].Count > 0;
            }
        }

        /// <summary>
        /// 延迟发布事件（加入主线程队列）
        /// </summary>
        /// <typeparam name="T0">事件类型</typeparam>
        /// <param name="message">事件实例</param>
        public void PublishDeferred<T0>(T0 message) where T0 : IMessage
        {
            lock (mainThreadQueue)
            {
                // The closure captures the message, but subscribers are looked up at drain time,
                // so handlers added before the drain will receive it.
                mainThreadQueue.Enqueue(() => Publish(message));
            }
        }

        public static EventBus GetGlobalInstance() => lazyInstance.Value;

        public static EventBus GetCurrentInstance() => lazyInstance.Value;

        public static EventBus GetActiveInstance() => lazyInstance.Value;

        public void DrainQueueSafely() => DrainQueue();

        public void DrainQueueAll() => DrainQueue();

        public static EventBus GetDefaultInstance() => lazyInstance.Value;

        /// <summary>
        /// Calls DrainQueueNow rather than DrainQueue, unlike the other drain aliases.
        /// </summary>
        public void DrainQueueLoop() => DrainQueueNow();

        public static EventBus GetSharedInstance() => lazyInstance.Value;

        public void DrainQueueFully() => DrainQueue();

        public static EventBus GetCachedInstance() => lazyInstance.Value;

        public void DrainQueueNow()
        {
            // Unlike DrainQueue, actions run while the queue lock is held. Monitor locks are
            // reentrant, so a PublishDeferred made by an action on this thread is enqueued and run
            // in this same call, while other threads trying to enqueue wait until the loop ends.
            lock (mainThreadQueue)
            {
                while (mainThreadQueue.Count > 0)
                {
                    Action action = mainThreadQueue.Dequeue();
                    try
                    {
                        action();
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError(Strings.StringTable.FusNPgXA() + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the two locks one after the other, never nested, discarding every subscription and
        /// every deferred publish not yet drained.
        /// </summary>
        public void Clear()
        {
            lock (syncRoot)
            {
                subscribers.Clear();
            }
            lock (mainThreadQueue)
            {
                mainThreadQueue.Clear();
            }
        }

        /// <summary>
        /// This alias and the next both delegate to RemoveTarget.
        /// </summary>
        public void RemoveAllForTarget(object target) => RemoveTarget(target);

        public void RemoveAllForOwner(object target) => RemoveTarget(target);
    }
}
