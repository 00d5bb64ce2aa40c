namespace PelvaTro.ControllerLibrary.Messaging
{
    using Microsoft.SPOT;

    public enum ControllerResponseType
    {
        ExecuteResponse,
        QueryResponse,
        SetResponse,
        PingResponse,
        /// <summary>
        /// This and ValueChangedResponse are sent without a matching request; the other members
        /// answer commands.
        /// </summary>
        StatusResponse,     //Sent on an interval to let controller know that message subsystem is 'alive'
        ValueChangedResponse, //Sent by plugin whenever an internal value changes.  Should be sent even if polling
        LoadResponse,
        InitializeResponse,
        StartResponse,
        StopResponse,
        BeginStreamReponse,
        ContinueStreamResponse,
        EndStreamResponse,
        CancelStreamResponse,
        ReceiveStreamResponse
    }
}
