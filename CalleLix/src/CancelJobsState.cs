namespace CalleLix
{
    //
    // Summary:
    //     Cancel Jobs State
    /// <summary>
    /// None is value 0, so an unset field reads as None.
    /// </summary>
    internal enum CancelJobsState
    {
        // Summary:
        //     None
        None,
        LabelsBeingCanceled,
        CanceledWaitingForEmptyQueue,
        Complete
    }
}
