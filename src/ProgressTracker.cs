/// <summary>
/// The details window's download manager. The window only holds one; nothing is tracked yet.
/// </summary>
public sealed class ProgressTracker
{
}
