using System;

/// <summary>
/// Marks a static field whose value is set once and kept for the whole run (calrivioLogUtil's
/// level and folder). It carries no behaviour.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class FixedFieldAttribute : Attribute
{
}
