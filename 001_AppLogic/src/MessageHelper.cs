/*
 * Keeps one multicast delegate per MessageName in a static dictionary. AddListener combines a
 * handler into it. RemoveListener takes a handler out and drops the entry once none remain.
 * Broadcast looks the delegate up and invokes it with the given arguments. A broadcast reaches
 * listeners only when the stored delegate is exactly the handler type for its argument count and
 * types; otherwise nothing is called.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Global message bus: listeners are kept by MessageName, and Broadcast calls the listeners of
/// that name whose argument types match the broadcast.
/// </summary>
public static class MessageHelper
{
    private static Dictionary<MessageName, Delegate> m_Listeners = new Dictionary<MessageName, Delegate>();

    private static void Add(MessageName name, Delegate handler)
    {
        Delegate d;
        m_Listeners.TryGetValue(name, out d);
        // Delegate.Combine accepts a null first argument, so the first handler for a name is
        // stored as it is. Adding a handler of a different delegate type to a name that already
        // has one throws ArgumentException.
        m_Listeners[name] = Delegate.Combine(d, handler);
    }

    private static void Remove(MessageName name, Delegate handler)
    {
        Delegate d;
        if (m_Listeners.TryGetValue(name, out d))
        {
            d = Delegate.Remove(d, handler);
            // Removing the last handler leaves null, and the key is removed rather than mapped to
            // null.
            if (d == null)
            {
                m_Listeners.Remove(name);
            }
            else
            {
                m_Listeners[name] = d;
            }
        }
    }

    private static Delegate Get(MessageName name)
    {
        Delegate d;
        m_Listeners.TryGetValue(name, out d);
        return d;
    }

    public static void AddListener(MessageName name, MessageHandler handler) { Add(name, handler); }
    public static void AddListener<T>(MessageName name, MessageHandler<T> handler) { Add(name, handler); }
    public static void AddListener<T1, T2>(MessageName name, MessageHandler<T1, T2> handler) { Add(name, handler); }
    public static void AddListener<T1, T2, T3>(MessageName name, MessageHandler<T1, T2, T3> handler) { Add(name, handler); }

    public static void RemoveListener(MessageName name, MessageHandler handler) { Remove(name, handler); }
    public static void RemoveListener<T>(MessageName name, MessageHandler<T> handler) { Remove(name, handler); }
    public static void RemoveListener<T1, T2>(MessageName name, MessageHandler<T1, T2> handler) { Remove(name, handler); }
    public static void RemoveListener<T1, T2, T3>(MessageName name, MessageHandler<T1, T2, T3> handler) { Remove(name, handler); }

    public static void Broadcast(MessageName name)
    {
        // The as cast gives null when the stored delegate has another type. For example,
        // Broadcast<int> on a name registered with MessageHandler<string> does nothing.
        MessageHandler handler = Get(name) as MessageHandler;
        if (handler != null)
        {
            // Handlers run in the order they were added, and an exception in one stops the ones
            // after it.
            handler();
        }
    }

    public static void Broadcast<T>(MessageName name, T arg)
    {
        MessageHandler<T> handler = Get(name) as MessageHandler<T>;
        if (handler != null)
        {
            handler(arg);
        }
    }

    public static void Broadcast<T1, T2>(MessageName name, T1 arg1, T2 arg2)
    {
        MessageHandler<T1, T2> handler = Get(name) as MessageHandler<T1, T2>;
        if (handler != null)
        {
            handler(arg1, arg2);
        }
    }

    public static void Broadcast<T1, T2, T3>(MessageName name, T1 arg1, T2 arg2, T3 arg3)
    {
        MessageHandler<T1, T2, T3> handler = Get(name) as MessageHandler<T1, T2, T3>;
        if (handler != null)
        {
            handler(arg1, arg2, arg3);
        }
    }
}
