namespace CommandRequest
{
    /// <summary>
    /// Published by a plugin that asks the others to read their values from the device again.
    /// </summary>
    public struct ReadCommandRequest
    {
    }
}
