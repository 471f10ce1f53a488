namespace Velsavo.Enapi
{
    /// <summary>
    /// Response wait states; SUCCESS, FAILED and TIMEOUT are followed by querying until IDLE.
    /// </summary>
    public enum EnapiPacketizerWaitForResponseState
    {
        IDLE = 0, // Not Waiting For response
        PENDING = 1, // Pending response
        SUCCESS = 2, // Response with result received, success, query until idle, notify in "SuccessCallback"-event
        FAILED = 3, // Response with result received, failed, query until idle, notify in "FailedCallback"-event
        TIMEOUT = 4 // No response within allowed time frame, query until idle, notify in FailedCallback
    }
}
