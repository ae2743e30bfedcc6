using System;

/// <summary>
/// Publish/subscribe by message type, optionally under a name (implemented by Messenger).
/// </summary>
public interface IMessenger
{
    IDisposable Subscribe<T>(Action<T> action);
    void Publish<T>(T message);
    IDisposable Subscribe<T>(string name, Action<T> action);
    void Publish<T>(string name, T message);
}
