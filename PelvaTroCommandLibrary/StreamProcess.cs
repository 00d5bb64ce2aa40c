/*
 * Splits a byte array into fixed-size packets once, at construction, and lets a caller step
 * through them with a cursor. GetCurrentPacket, CurrentByteIndex and the end flags all read the
 * same _packetIndex that the Move methods change.
 */
using System;
using System.Collections.Generic;

namespace PelvaTro.CommandLibrary
{
    public class StreamProcess
    {
        private List<byte[]> _packets;
        private int _length;
        private StreamState _state;

        public StreamProcess(string processName, byte[] stream, int destinationId, int packetSize) : this(processName, stream, destinationId, packetSize, "")
        {

        }

        public StreamProcess(string processName, byte[] stream, int destinationId, int packetSize, string destinationPath)
        {
            Name = processName;
            Stream = stream;
            DestinationId = destinationId;
            DestinationPath = destinationPath;
            PacketSize = packetSize;
            // The shared counter starts at -1, so the first process created gets id 0.
            ProccessId = ++_processId;
            _packets = new List<byte[]>();
            _length = stream.Length;
            _state = StreamState.Queued;
            // Must run after Stream and PacketSize are assigned, since it reads both; stream must
            // not be null.
            FillPackets();
        }

        [System.ComponentModel.Browsable(false)]
        public byte[] Stream { get; internal set; }

        private static int _processId = -1;
        public int ProccessId { get; internal set; }

        [System.ComponentModel.ReadOnly(true)]
        public StreamState State { get { return _state; } set { _state = value; } }
        public string Name { get; internal set; }
        public int DestinationId { get; internal set; }
        public string DestinationPath { get; internal set; }
        public int PacketSize { get; internal set; }

        int _packetIndex = 0;

        public void MoveFirst()
        {
            _packetIndex = 0;

        }

        /// <summary>
        /// No bounds check; after the last packet EndOfStream turns true and GetCurrentPacket
        /// throws.
        /// </summary>
        public void MoveNext()
        {
            _packetIndex++;
        }

        public void MovePrevious()
        {
            _packetIndex--;
        }

        public byte[] GetCurrentPacket()
        {

            return _packets[_packetIndex];
        }

        public int CurrentByteIndex
        {
            get
            {
                try
                {
                    // Counts bytes through the end of the current packet: with PacketSize 4 at
                    // index 1, 1*4+4 = 8. Past the last packet the indexer throws and the catch
                    // returns the full length.
                    return _packetIndex * PacketSize + _packets[_packetIndex].Length;
                }
                catch
                {
                    return _length;
                }
            }
        }
        /// <summary>
        /// An empty stream has no packets, so it starts at both end and beginning.
        /// </summary>
        public bool EndOfStream { get { return _packetIndex == _packets.Count; } }
        public bool BeginningOfStream { get { return _packetIndex == 0; } }
        public int Length { get { return _length; } }

        /// <summary>
        /// Each packet takes PacketSize bytes and the last takes the remainder: 10 bytes with size
        /// 4 gives 4, 4 and 2.
        /// </summary>
        private void FillPackets()
        {

            for (int i = 0; i < Stream.Length; i += PacketSize)
            {
                int length = PacketSize;
                if (i + length > Stream.Length)
                    length = Stream.Length - i;

                byte[] tempBytes = new byte[length];
                System.Buffer.BlockCopy(Stream, i, tempBytes, 0, length);
                _packets.Add(tempBytes);

            }
        }
    }

}
