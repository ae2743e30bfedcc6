using System;

/// <summary>
/// Marks a delegate type that scripts may bind handlers to.
/// </summary>
[AttributeUsage(AttributeTargets.Delegate)]
public class SteinDelegateAttribute : Attribute
{
}
