/*
 * Builds outgoing frames: a 0xFF 0xFF marker, a big-endian length, cmd, seq, data, then an XOR
 * checksum over everything from the length to the end of the data. GetBytes lays these out and
 * fills in the checksum.
 */
using System;

namespace BrineVan
{
    class EtProto
    {
        /// <summary>
        /// Counts cmd, seq, data and the checksum, but not the marker or the length field itself: 4
        /// data bytes give 7.
        /// </summary>
        private ushort length;
        private byte cmd;
        private byte seq;
        private byte[] data;
        private byte bcc;
        private readonly ushort start_flag = 0XFFFF;

        public EtProto()
        {
           
            bcc = 0;
        }

        public EtProto(byte cmd, byte seq, byte[] data)
        {
            this.cmd = cmd;
            this.seq = seq;
            this.data = data;
            int len = data == null ? 0 : (data.Length);
            length = (ushort)(2 + len + 1);
            bcc = 0;
        }

        public byte[] GetBytes()
        {
            int len = data == null ? 0 : (data.Length);
            // Marker 2, length 2, cmd, seq and checksum add up to 7, so 4 data bytes make an
            // 11-byte frame.
            int templen = 7 + len;
            byte[] output = new byte[templen];
            output[0] = 0XFF;
            output[1] = 0XFF;
            byte[] len_bytes = BitConverter.GetBytes(length);
            // Puts the high byte first on little-endian machines, where BitConverter yields the
            // low byte first.
            output[2] = len_bytes[1];
            output[3] = len_bytes[0];
            output[4] = cmd;
            output[5] = seq;
            if(len > 0)
            {
                Array.Copy(data, 0, output, 6, len);
            }

            //计算校验码
            byte[] templatebt = new byte[templen - 3];
            // For an 11-byte frame this copies indices 2 to 9, leaving out the marker and the
            // checksum slot.
            Array.Copy(output, 2, templatebt, 0, templen - 3);
            
            bcc = BccService.GetBcc(templatebt, templatebt.Length);
            output[templen - 1] = bcc;
            return output;
        }

        public EtProto GetEtProto(byte cmd,byte seq, byte[] data)
        {
            // Unlike the constructor, null or empty data gives null rather than a frame.
            if (data == null || data.Length < 1)
            {
                return null;
            }
            // length is set as the three-argument constructor sets it.
            return new EtProto()
            {
                length = (ushort)(2 + data.Length + 1),
                cmd = cmd,
                seq = seq,
                data = data
            };
        }

        /// <summary>
        /// Folds the same bytes that GetBytes checks; XOR ignores order, so the host's byte order
        /// for length doesn't change the result. The bcc field is not updated.
        /// </summary>
        public byte GetBcc()
        {
            int len = data == null ? 0 : (data.Length);
            int templen = 4 + len;
            byte tempbcc = 0;
            byte[] tempbyte = new byte[templen];

            //把长度放到字节数据中
            byte[] bb = BitConverter.GetBytes(length);
            Array.Copy(bb, 0, tempbyte, 0, bb.Length);

            tempbyte[2] = cmd;
            tempbyte[3] = seq;
            if (len > 0)
            {
                Array.Copy(data, 0, tempbyte, 4, len);
            }

            for (int i = 0; i < templen; i++)
            {
                tempbcc ^= tempbyte[i];
            }
            return tempbcc;
        }
    }
}
