/*
 * Frames byte payloads for the TCP stream and checks incoming frames. A frame is a four-byte
 * marker, a four-byte payload length, and then the payload. CreatePacket builds a frame,
 * CheckHeader and GetPacketSize read the first eight received bytes, and CheckPing tells a
 * keep-alive payload apart from user data.
 */
using System;
using System.Text;
using System.Linq;

namespace TcpTransferLib
{
    public class Packet
    {
        /// <summary>
        /// Marker expected in the first four bytes of every frame; a ping is an ordinary frame
        /// whose four-byte payload equals PING.
        /// </summary>
        static uint HEADER = 1111111001;
        public static uint PING = 1111111002;
        public const uint HEADER_SIZE = 4;
        public const uint PING_SIZE = 4;
        public const uint PACKET_SIZE = 4;

        /// <summary>
        /// Reads four bytes starting at startIndex, with the first byte as the lowest.
        /// </summary>
        static unsafe uint ToUInt32(byte[] value, uint startIndex)
        {
            fixed (byte* newArray = &value[startIndex])
            {
                return (uint)((*newArray) | (*(newArray + 1) << 8) |
                    (*(newArray + 2) << 16) | (*(newArray + 3) << 24));
            }
        }

        /// <summary>
        /// Stores the value through an int pointer, so the byte order is the machine's own.
        /// </summary>
        public static unsafe byte[] GetBytes(uint value)
        {
            byte[] buffer = new byte[4];
            fixed (byte* numRef = buffer)
            {
                *((int*)numRef) = (int)value;
            }
            return buffer;
        }

        private static byte[] Combine(params byte[][] arrays)
        {
            byte[] ret = new byte[arrays.Sum(x => x.Length)];
            int offset = 0;
            foreach (byte[] data in arrays)
            {
                Buffer.BlockCopy(data, 0, ret, offset, data.Length);
                offset += data.Length;
            }
            return ret;
        }

        /// <summary>
        /// Example: a 3-byte payload gives 4 marker bytes, 4 length bytes holding 3, and the 3 data
        /// bytes, for 11 bytes in all.
        /// </summary>
        public static byte[] CreatePacket(byte[] data)
        {
            byte[] header_byte = Packet.GetBytes(HEADER); // Header - Packet_Size - Data
            byte[] length_byte = Packet.GetBytes((uint)data.Length);

            return Combine(header_byte, length_byte, data);
        }

        /// <summary>
        /// Returns false for null or fewer than four bytes, and otherwise compares only the first
        /// four bytes with HEADER.
        /// </summary>
        public static bool CheckHeader(byte[] received_data)
        {
            if (received_data == null)
                return false;

            if (received_data.Length == 0)
                return false;

            if (received_data.Length < HEADER_SIZE)
                return false;

            byte[] header_data = new byte[HEADER_SIZE];
            System.Buffer.BlockCopy(received_data, 0,
                header_data, 0, header_data.Length);

            if (ToUInt32(header_data, 0) != HEADER)
                return false;

            return true;
        }

        /// <summary>
        /// Any payload of at least four bytes whose first four bytes equal PING counts as a ping,
        /// and PacketReceiver then drops it.
        /// </summary>
        public static bool CheckPing(byte[] received_data)
        {
            if (received_data == null)
                return false;

            if (received_data.Length == 0)
                return false;

            if (received_data.Length < PING_SIZE)
                return false;

            byte[] ping_data = new byte[PING_SIZE];
            System.Buffer.BlockCopy(received_data, 0,
                ping_data, 0, ping_data.Length);

            if (ToUInt32(ping_data, 0) != PING)
                return false;

            return true;
        }

        /// <summary>
        /// Reads bytes 4 to 7, so the input must hold at least eight bytes; PacketReceiver calls it
        /// only on its eight-byte header buffer after CheckHeader passes.
        /// </summary>
        public static uint GetPacketSize(byte[] received_data)
        {
            return ToUInt32(received_data, HEADER_SIZE);
        }
    }
}
