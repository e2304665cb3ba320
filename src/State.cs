/// <summary>
/// Names seven states, from Connecting and Receiving to Merging and Waiting.
/// </summary>
public enum State
{
    Connecting,
    Receiving,
    Finished,
    Paused,
    Error,
    Merging,
    Waiting
}
