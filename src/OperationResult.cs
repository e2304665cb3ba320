/// <summary>
/// Three outcomes; Successful and NotFound alias OK and NOT_FOUND.
/// </summary>
public enum OperationResult
{
    OK,
    Failed,
    NOT_FOUND,
    Successful = OK,
    NotFound = NOT_FOUND
}
