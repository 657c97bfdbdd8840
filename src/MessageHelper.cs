/*
 * Each MessageName holds one multicast delegate in a static map. Every listener of a name must use
 * the same T, because Combine needs matching delegate types and Broadcast casts the stored
 * delegate to Action<T>.
 */
using System;
using System.Collections.Generic;

public enum MessageName
{
    MN_LevelLoadedPercent,
}

/// <summary>
/// Messages by name: each listener added for a name is called by Broadcast with its argument.
/// </summary>
public static class MessageHelper
{
    private static Dictionary<MessageName, Delegate> s_kListeners = new Dictionary<MessageName, Delegate>();

    public static void AddListener<T>(MessageName eName, Action<T> kListener)
    {
        Delegate kOld;
        s_kListeners.TryGetValue(eName, out kOld);
        // Combining with a null kOld yields kListener itself. Adding a listener whose delegate
        // type differs from the stored one throws ArgumentException.
        s_kListeners[eName] = Delegate.Combine(kOld, kListener);
    }

    public static void RemoveListener<T>(MessageName eName, Action<T> kListener)
    {
        Delegate kOld;
        if (s_kListeners.TryGetValue(eName, out kOld))
        {
            // Removing the last listener stores null, which Broadcast then skips.
            s_kListeners[eName] = Delegate.Remove(kOld, kListener);
        }
    }

    public static void Broadcast<T>(MessageName eName, T kArg)
    {
        Delegate kListener;
        if (s_kListeners.TryGetValue(eName, out kListener) && kListener != null)
        {
            ((Action<T>)kListener)(kArg);
        }
    }
}
