/*
 * Holds one outgoing controller command and turns it into wire text: a two-digit type code, a
 * two-digit source id, then the content, which SerialMessaging sends as one line.
 */
using System;

namespace PelvaTro.CommandLibrary {
    public class CommandMessage {
        private CommandMessageType _messageType;
        private int _sourceId;
        private string _messageContent;

        /// <summary>
        /// A default message formats as the ping type's two-digit code followed by "00".
        /// </summary>
        public CommandMessage() {
            _messageType = CommandMessageType.PingCommand;
            _sourceId = 0;
            _messageContent = "";
        }

        
        public CommandMessage(CommandMessageType messageType, int sourceId, string messageContent) {
            _messageType = messageType;
            _sourceId = sourceId;
            _messageContent = messageContent;
        }

        #region Accessors
        public CommandMessageType MessageType {
            get { return _messageType; }
            set { _messageType = value; }
        }

        public int SourceId {
            get { return _sourceId; }
            set { _sourceId = value; }
        }

        public string MessageContent {
            get { return _messageContent;  }
            set { _messageContent = value; }
        }
        #endregion

        public override string ToString() {
            // A type whose value is 3, source 7 and content "AB" give "0307AB". PadLeft never
            // cuts, so a value of 100 or more takes three digits.
            string sendCommand = Convert.ToInt32(_messageType).ToString().PadLeft(2, '0');
            sendCommand += _sourceId.ToString().PadLeft(2, '0');
            sendCommand += _messageContent;

            return sendCommand;
        }
    }
}
