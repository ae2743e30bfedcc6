using System;

/// <summary>
/// Publishes messages to the subscribers of their type, optionally under a channel name.
/// </summary>
public interface IMessenger
{
    IDisposable Subscribe<T>(Action<T> action);

    IDisposable Subscribe<T>(string name, Action<T> action);

    void Publish<T>(T message);

    void Publish<T>(string name, T message);
}
