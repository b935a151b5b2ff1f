using System;

/// <summary>
/// The Mono runtime requires this attribute for native to managed callbacks.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    /// <summary>
    /// The type argument is accepted but never stored.
    /// </summary>
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
