using System;
using System.IO.Ports;
using System.Threading;

namespace BrineVan
{
    class EtRecvPack
    {
        private ushort length;//数据长度
        private int left;//余下的字节数

        public byte[] Data;

        private int sleeptime = 550;//毫秒
        private EtRecvPack(byte[] data, SerialPort DevSerialPort)
        {
            // Only byte 3, the low byte of the length field, is taken as the length.
            length = data[3];
            Data = new byte[length + 4];//把开始的4个也算进去
            if (data.Length != length)
            {
                Array.Copy(data, 0, this.Data, 0, data.Length);
                left = length - data.Length;
                if (left > 0)
                {
                    // Waits once for the rest of the packet, then copies at most the bytes still
                    // missing.
                    Thread.Sleep(sleeptime);

                    byte[] buff = new byte[256];
                    int len = DevSerialPort.Read(buff, 0, buff.Length);
                    int needlen = len > left ? left : len;
                    if (needlen > 0)
                    {
                        Array.Copy(buff, 0, Data, data.Length, needlen);
                    }
                }
            }
        }

    }
}
