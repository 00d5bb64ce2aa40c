namespace PelvaTro.CommandLibrary.Messaging
{
    using System;
    using System.Linq;

    /// <summary>
    /// Controller Response Command Class. This class is used to parse incoming commands as well as build outgoing commands from the controller (server).
    /// </summary>
    public class ControllerResponse
    {
        /// <summary>
        /// Message terminator ends a command input or output
        /// </summary>
        public const char MESSAGE_TERMINATOR = '\n';

        private ControllerResponseType _responseType;
        private MessageStatusType _statusType;
        private int _sourceId;
        private string _message;

        /// <summary>
        /// Constructor
        /// </summary>
        public ControllerResponse()
        {
            // StatusType stays at its default, Information, until CreateResponse sets it.
            _responseType = ControllerResponseType.StatusResponse;
            _sourceId = 0;
            _message = "";
        }

        /// <summary>
        /// Gets or sets the type of the response.
        /// </summary>
        /// <value>The type of the response.</value>
        public ControllerResponseType ResponseType
        {
            get { return _responseType; }
            set { _responseType = value; }
        }

        /// <summary>
        /// Gets or sets the type of the status.
        /// </summary>
        /// <value>The type of the status.</value>
        public MessageStatusType StatusType
        {
            get { return _statusType; }
            set { _statusType = value; }
        }

        /// <summary>
        /// Gets or sets the source id.
        /// </summary>
        /// <value>The source id.</value>
        public int SourceId
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }

        /// <summary>
        /// Gets or sets the content of the message.
        /// </summary>
        /// <value>The content of the message.</value>
        public string MessageContent
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// Creates a controller response object from a packed string controller command.
        /// </summary>
        /// <param name="responseContent">Controller command string</param>
        /// <returns>Controller Response Instance</returns>
        public static ControllerResponse CreateResponse(string responseContent)
        {
            ControllerResponse cr = new ControllerResponse();

            // Layout is two digits of response type, two of status, two of source id, then the
            // message, which may be empty: "010307hello" parses as QueryResponse, Success, source
            // 7, message "hello".
            if (responseContent.Length < 6)
                throw new Exception("Response is missing content.");

            // Only one trailing '\n' is removed; a preceding '\r' stays in the message content.
            if (responseContent.EndsWith(MESSAGE_TERMINATOR.ToString()))
                responseContent = responseContent.Substring(0, responseContent.Length - 1);

            // Each two-character field is read with Convert.ToInt16, so non-numeric text throws
            // FormatException; a leading space, as in " 1", still parses.
            int respType = Convert.ToInt16(responseContent.Substring(0, 2));
            switch (respType)
            {
                case 0:
                    cr.ResponseType = ControllerResponseType.ExecuteResponse;
                    break;
                case 1:
                    cr.ResponseType = ControllerResponseType.QueryResponse;
                    break;
                case 2:
                    cr.ResponseType = ControllerResponseType.SetResponse;
                    break;
                case 3:
                    cr.ResponseType = ControllerResponseType.PingResponse;
                    break;
                case 4:
                    cr.ResponseType = ControllerResponseType.StatusResponse;
                    break;
                case 5:
                    cr.ResponseType = ControllerResponseType.ValueChangedResponse;
                    break;
                case 6:
                    cr.ResponseType = ControllerResponseType.LoadResponse;
                    break;
                case 7:
                    cr.ResponseType = ControllerResponseType.InitializeResponse;
                    break;
                case 8:
                    cr.ResponseType = ControllerResponseType.StartResponse;
                    break;
                case 9:
                    cr.ResponseType = ControllerResponseType.StopResponse;
                    break;
                case 10:
                    cr.ResponseType = ControllerResponseType.BeginStreamReponse;
                    break;
                case 11:
                    cr.ResponseType = ControllerResponseType.ContinueStreamResponse;
                    break;
                case 12:
                    cr.ResponseType = ControllerResponseType.EndStreamResponse;
                    break;
                case 13:
                    cr.ResponseType = ControllerResponseType.CancelStreamResponse;
                    break;
                case 14:
                    cr.ResponseType = ControllerResponseType.ReceiveStreamResponse;
                    break;
                default:
                    // Codes above 14 or negative, such as "-1", are rejected.
                    throw new Exception("Response Type not recognized.");

            }
            int statusType = Convert.ToInt16(responseContent.Substring(2, 2));
            switch (statusType)
            {
                case 0:
                    cr.StatusType = MessageStatusType.Information;
                    break;
                case 1:
                    cr.StatusType = MessageStatusType.Warning;
                    break;
                case 2:
                    cr.StatusType = MessageStatusType.Critical;
                    break;
                case 3:
                    cr.StatusType = MessageStatusType.Success;
                    break;
                case 4:
                    cr.StatusType = MessageStatusType.Fail;
                    break;
                default:
                    // Status codes run 0 to 4 in MessageStatusType order.
                    throw new Exception("Status Type not recognized.");
            }
            // Two digits limit the source id to 0 to 99.
            cr.SourceId = Convert.ToInt16(responseContent.Substring(4, 2));
            // Everything after the sixth character is kept as is, including further terminators or
            // spaces.
            cr.MessageContent = responseContent.Substring(6);
            return cr;
        }
    }
}
