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
            // Bytes 2 and 3 hold the length, high byte first.
            length = (ushort)(data[2] << 8 | data[3]);
            Data = new byte[length + 4];//把开始的4个也算进去
            if (data.Length <= Data.Length)
            {
                Array.Copy(data, 0, this.Data, 0, data.Length);
                left = Data.Length - data.Length;
                while (left > 0)
                {
                    // Waits for the rest of the packet, then copies at most the bytes still
                    // missing, until none is missing.
                    Thread.Sleep(sleeptime);

                    byte[] buff = new byte[256];
                    int len = DevSerialPort.Read(buff, 0, buff.Length);
                    int needlen = len > left ? left : len;
                    if (needlen > 0)
                    {
                        Array.Copy(buff, 0, Data, Data.Length - left, needlen);
                    }
                    left -= needlen;
                }
            }
        }

    }
}
