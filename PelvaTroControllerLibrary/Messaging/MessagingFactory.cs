/*
 * Builds message channels by connection type and splits connection strings into key-value tables.
 * Only the Serial type produces a channel; every other type yields null, so callers must check the
 * result.
 */
using System;
using System.Collections;

using Microsoft.SPOT;
using Microsoft.SPOT.Hardware;
using PelvaTro.ControllerLibrary.Messaging;


namespace PelvaTro.ControllerLibrary.Messaging
{
    public class MessagingFactory
    {
        /// <summary>
        /// The connection string is passed to SerialMessaging unchanged.
        /// </summary>
        public static IMessaging CreateInstance(MessageConnectionType messagingType, String connectionParameters)
        {
            SerialMessaging messageChannel = null;

            switch (messagingType)
            {
                case MessageConnectionType.Serial:
                    messageChannel = new SerialMessaging(connectionParameters);
                    break;
                default:
                    break;
            }

            return messageChannel;
        }

        public static IMessaging CreateInstance(MessageConnectionType messagingType)
        {
            SerialMessaging messageChannel = null;

            switch (messagingType)
            {
                case MessageConnectionType.Serial:
                    messageChannel = new SerialMessaging();
                    break;
                default:
                    break;
            }

            return messageChannel;
        }

        public static Hashtable ParseConnectionString(string connectionString)
        {
            Hashtable resultTable = new Hashtable();
            
            // Example: "Port=COM1; Baud=9600" gives keys "port" and "baud" with values "COM1" and
            // "9600".
            string[] tokens = connectionString.Split(';');

            for (int i = 0; i < tokens.Length; i++)
            {

                string token = tokens[i];

                string[] pair = token.Split('=');

                // Keys are trimmed and lowercased, while values are only trimmed. A token without
                // '=' maps to an empty value, and any text after a second '=' is dropped.
                string key = pair[0].Trim().ToLower();
                string value = "";
                
                if(pair.Length > 1)
                    value = pair[1].Trim();
                
                // Hashtable.Add throws on a repeated key, as with "port=1;port=2", or with two
                // empty tokens from doubled semicolons.
                resultTable.Add(key, value);

            }

            return resultTable;

        }


    }


    
}
