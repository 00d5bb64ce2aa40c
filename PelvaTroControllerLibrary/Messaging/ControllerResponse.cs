/*
 * Holds a reply to the host (response type, status, source id and text) and serializes it in
 * ToString as three two-digit numeric fields followed by the text. This mirrors the two-digit type
 * and source header that CommandMessage parses.
 */
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;

namespace PelvaTro.ControllerLibrary.Messaging
{
    public class ControllerResponse
    {
        ControllerResponseType _responseType;
        MessageStatusType _statusType;
        int _sourceId;
        string _message;

        // constructor
        public ControllerResponse()
        {
            // These defaults describe an informational status reply from source 0 with no text.
            _responseType = ControllerResponseType.StatusResponse;
            _statusType = MessageStatusType.Information;
            _sourceId = 0;
            _message = "";
        }

        // properties
        public ControllerResponseType ResponseType
        {
            get
            {
                return _responseType;
            }
            set
            {
                _responseType = value;
            }
        }

        public MessageStatusType StatusType
        {
            get
            {
                return _statusType;
            }
            set
            {
                _statusType = value;
            }
        }

        public int SourceId
        {
            get
            {
                return _sourceId;
            }
            set
            {
                _sourceId = value;
            }
        }

        public string MessageContent
        {
            get
            {
                return _message;
            }
            set
            {
                _message = value;
            }
        }

        // methods

        public override string ToString()
        {
            string result = "";


            // The enums' numbers, two digits each, as the host reads them.
            string messagePart =  ((int)_responseType).ToString();

            // Pads with a single leading zero, so 5 becomes "05"; a value of 100 or more stays
            // three characters wide and widens the header.
            if (messagePart.Length < 2)
                messagePart = "0" + messagePart;

            result += messagePart;


            messagePart = ((int)_statusType).ToString();

            if (messagePart.Length < 2)
                messagePart = "0" + messagePart;

            result += messagePart;

            // The source id uses the same padding, so id 7 becomes "07".
            messagePart =  _sourceId.ToString();

            if (messagePart.Length < 2)
                messagePart = "0" + messagePart;

            result += messagePart;


            // The text is appended as is, and no MESSAGE_TERMINATOR is added here.
            result += _message;

            return result;
        }


    }
}
