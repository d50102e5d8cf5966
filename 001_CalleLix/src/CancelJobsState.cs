namespace CalleLix
{
    /// <summary>
    /// None is value 0, so an unset field reads as None.
    /// </summary>
    internal enum CancelJobsState
    {
        None,
        CanceledWaitingForEmptyQueue,
        Complete
    }
}
