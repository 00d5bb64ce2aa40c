/*
 * Parses one text command from the host into a CommandMessage that holds a type, a source id and a
 * payload. CreateMessage drops one trailing newline. It reads the first two characters as a
 * numeric type code and maps it to CommandMessageType, reads the next two as the source id, and
 * keeps the rest as content. Every parse failure surfaces as a plain Exception carrying only a
 * message, so callers can tell failures apart only by their text.
 */
using System;
using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;

namespace PelvaTro.ControllerLibrary
{
    /// <summary>
    /// Plain data holder: instances are either built by CreateMessage or filled through the
    /// property setters.
    /// </summary>
    public class CommandMessage
    {
        /// <summary>
        /// Newline that ends each incoming command; CreateMessage strips one copy of it from the
        /// end when present.
        /// </summary>
        public const char MESSAGE_TERMINATOR = '\n';
        
        CommandMessageType _messageType;
        int _sourceId;
        string _messageContent;

        // constructor
        public CommandMessage()
        {
            // These defaults make an unparsed message read as a ping from source 0 with empty
            // content.
            _messageType = CommandMessageType.PingCommand;
            _sourceId = 0;
            _messageContent = "";
        }


        // properties
        public CommandMessageType MessageType
        {
            get
            {
                return _messageType;
            }
            set
            {
                _messageType = value;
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
                return _messageContent;
            }
            set
            {
                _messageContent = value;
            }
        }


        // methods

        public static CommandMessage CreateMessage(String messageContent)
        {
            CommandMessage newMessage = new CommandMessage();

            try
            {

                // The four characters are the two-digit type plus the two-digit source id; this
                // check runs on the raw string, with any terminator still included.
                if (messageContent.Length < 4)
                {
                    throw new Exception("Message is missing content. Received " +
                                             messageContent.Length +
                                             " bytes. Minimum message size is 4 bytes.");    
                }

                // Only one trailing newline is removed, so in "ab\n\n" the result is "ab\n", and a
                // carriage return before the newline stays in the text.
                if(messageContent.Substring(messageContent.Length-1)==CommandMessage.MESSAGE_TERMINATOR.ToString())
                    messageContent = messageContent.Substring(0,messageContent.Length - CommandMessage.MESSAGE_TERMINATOR.ToString().Length);
                
                int messageType = 0;

                try
                {
                    // A pair that is not a number, such as "X3", lands in the catch and is
                    // rethrown with a prefix that names the type field.
                    messageType = Convert.ToInt16(messageContent.Substring(0, 2));
                }
                catch(Exception ex)
                {
                    throw new Exception("Could not resolve Message Type. " + ex.Message);
                }


                // Wire codes 0 to 11 map to the command types and overwrite the constructor's
                // PingCommand; any other code, such as 12, rejects the whole message.
                switch (messageType)
                {
                    case 0:
                        newMessage.MessageType = CommandMessageType.LoadCommand;
                        break;
                    case 1:
                        newMessage.MessageType = CommandMessageType.SetCommand;
                        break;
                    case 2:
                        newMessage.MessageType = CommandMessageType.InitializeCommand;
                        break;
                    case 3:
                        newMessage.MessageType = CommandMessageType.StartCommand;
                        break;
                    case 4:
                        newMessage.MessageType = CommandMessageType.StopCommand;
                        break;
                    case 5:
                        newMessage.MessageType = CommandMessageType.ExecuteCommand;
                        break;
                    case 6:
                        newMessage.MessageType = CommandMessageType.PingCommand;
                        break;
                    case 7:
                        newMessage.MessageType = CommandMessageType.QueryCommand;
                        break;
                    case 8:
                        newMessage.MessageType = CommandMessageType.DisconnectCommand;
                        break;
                    case 9:
                        newMessage.MessageType = CommandMessageType.BeginStreamCommand;
                        break;
                    case 10:
                        newMessage.MessageType = CommandMessageType.ContinueStreamCommand;
                        break;
                    case 11:
                        newMessage.MessageType = CommandMessageType.EndStreamCommand;
                        break;
                    default:
                        throw new Exception("Message Type received (" + messageType.ToString() + ") not recognized.");
                }


                try
                {
                    // Characters 2 and 3 are the source id. Example: "0312hello" gives type 3
                    // (StartCommand), source 12 and content "hello".
                    newMessage._sourceId = Convert.ToInt16(messageContent.Substring(2, 2));
                }
                catch(Exception ex)
                {
                    throw new Exception("Could not resolve Message source Id. " + ex.Message);
                }

                try
                {
                    // Everything after the fourth character is content, which is empty when the
                    // message is exactly four characters.
                    newMessage.MessageContent = messageContent.Substring(4);
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not resolve Message content segment. " + ex.Message);
                }

            }
            catch(Exception ex)
            {
                // Rewrapping keeps only the message text: the original exception type and stack
                // trace are lost, so callers always see a plain Exception.
                throw new Exception(ex.Message);
            }


            return newMessage;
        }


 



    }
}
