/*
 * Builds IMessaging transports by connection type, and splits semicolon-separated key=value
 * connection strings into the Hashtable that SerialMessaging reads its port settings from.
 */
using System;

namespace PelvaTro.CommandLibrary.Messaging {
    public class MessagingFactory {
        /// <summary>
        /// Only Serial yields an object; any other connection type returns null.
        /// </summary>
        public static IMessaging CreateInstance(MessageConnectionType messagingType, string connectionParameters) {

            SerialMessaging msg = null;

            switch(messagingType) {


                case MessageConnectionType.Serial:
                    msg = new SerialMessaging(connectionParameters);
                    break;
            }
            
            return msg;
        }


        public static IMessaging CreateInstance(MessageConnectionType messagingType) {

            SerialMessaging msg = null;

            switch(messagingType) {


                case MessageConnectionType.Serial:
                    msg = new SerialMessaging();
                    break;
            }

            return msg;
        }



        /// <summary>
        /// Keys are trimmed and lowercased, values only trimmed, and text after a second '=' is
        /// dropped. "PortName=COM3; BaudRate=19200;" gives portname→COM3 and baudrate→19200, and
        /// the trailing ';' adds an empty key with an empty value. Hashtable.Add throws on a
        /// repeated key, including a second empty part.
        /// </summary>
        public static System.Collections.Hashtable ParseConnectionString(string connectionString) {
            System.Collections.Hashtable ht = new System.Collections.Hashtable();

            string[] parts = connectionString.Split(';');
            foreach (string part in parts) {
                string[] keyValuePair = part.Split('=');
                string key = keyValuePair[0].Trim().ToLower();
                string val = "";
                if (keyValuePair.Length > 1)
                    val = keyValuePair[1].Trim();
                ht.Add(key, val);
            }
            return ht;
        }
    }
}
