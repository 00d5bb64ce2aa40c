using System;

namespace PelvaTro.CommandLibrary.Messaging
{
	/// <summary>
	/// Values to define the response type as known by the controller communication library.
	/// </summary>
	public enum ControllerResponseType
	{
		/// <summary>
		/// Provides an answer to an X(Action) from the client.
		/// </summary>
		ExecuteResponse,
		/// <summary>
		/// Provides an answer to an X(Query) from the client.
		/// </summary>
		QueryResponse,
		/// <summary>
		/// Provides an answer to an X(Set) from the client.
		/// </summary>
		SetResponse,
		/// <summary>
		/// Provides an answer to a Ping from the client.
		/// </summary>
		PingResponse,
		/// <summary>
		/// Provides the status of the controller to the client.
		/// </summary>
		StatusResponse,
		/// <summary>
		/// Gives the client notification that an X item changed value such as when the test plan notifies the client that the
		/// current cycle is N.
		/// </summary>
		ValueChangedResponse,
		/// <summary>
		/// Gives the client notification that the a test plan has been loaded. The test plan file must be specified, and a valid,
		/// existing file.
		/// </summary>
		LoadResponse,
		/// <summary>
		/// Informs the client that all items, as requested, have been initialized. If no items are provided, causes the system to
		/// initialize all expected items defined in the test plan.
		/// </summary>
		InitializeResponse,
		/// <summary>
		/// Starts the current test plan.
		/// </summary>
		StartResponse,
		/// <summary>
		/// Temporarily halts the execution of the test.
		/// </summary>
		StopResponse,
		/// <summary>
		/// Informs the client that a stream is being opened.
		/// </summary>
		BeginStreamReponse,
		/// <summary>
		/// Informs the client that the stream is continuing to open.
		/// </summary>
		ContinueStreamResponse,
		/// <summary>
		/// Informs the client that the stream is closing.
		/// </summary>
		EndStreamResponse,
		/// <summary>
		/// Informs the client that a data stream was canceled.
		/// </summary>
		CancelStreamResponse,
		/// <summary>
		/// Delivers a request response for stream data. This response is closely associated with a matching X(Stream) request.
		/// </summary>
		ReceiveStreamResponse
	}
}
