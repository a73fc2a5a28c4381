/*
 * Holds the two big-number values of a handshake and converts them to and from a layout where each
 * value is a two-byte length followed by its bytes. Deserialize skips three leading bytes, reads
 * the two fields in order, and builds each number by passing 1 with its bytes, with the flag
 * false.
 */
using System;

namespace RadioControl {
    
    
    internal class HandshakeMessage : MessageBase {
        
        internal readonly BigNumber FirstValue;
        
        internal readonly BigNumber SecondValue;
        
        internal HandshakeMessage(bool flag, BigNumber 
                firstValue, BigNumber secondValue) : 
                base(flag) {
            this.FirstValue = firstValue;
            this.SecondValue = secondValue;
        }
        
        internal BigNumber First {
            get {
                return this.FirstValue;
            }
        }
        
        internal BigNumber Second {
            get {
                return this.SecondValue;
            }
        }
        
        /// <summary>
        /// The buffer must have room for 2 + data.Length bytes from offset; the new offset is
        /// returned, so 5 bytes written at offset 3 return 10.
        /// </summary>
        internal static int WriteLengthPrefixed(byte[] data, byte[] buffer, 
                int offset) {
            byte[] lengthBytes = new byte[2];
            lengthBytes = BitConverter.GetBytes(((short)(data.Length)));
            lengthBytes.CopyTo(buffer, offset);
            offset += 2;
            data.CopyTo(buffer, offset);
            offset += data.Length;
            return offset;
        }
        
        internal static byte[] ReadLengthPrefixed(byte[] data, ref int offset) {
            // Uses machine byte order, matching BitConverter.GetBytes in WriteLengthPrefixed.
            int length = BitConverter.ToUInt16(data, offset);
            offset = (offset + 2);
            // A prefix of 300 with 10 bytes left throws instead of reading past the end.
            if (length > data.Length - offset) {
                throw new ArgumentException("Length prefix exceeds the remaining message data.", "data");
            }
            byte[] result = new byte[length];
            Array.Copy(data, offset, result, 0, length);
            offset = (offset + length);
            return result;
        }
        
        internal static HandshakeMessage Deserialize(byte[] message) {
            int offset = 3;
            byte[] first = ReadLengthPrefixed(message, ref offset);
            byte[] second = ReadLengthPrefixed(message, ref offset);
            return new HandshakeMessage(false, new BigNumber(1, first), 
                        new BigNumber(1, second));
        }
    }
}
