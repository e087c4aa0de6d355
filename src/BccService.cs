/*
 * Computes a one-byte XOR checksum over a whole array, a leading prefix, or a range; EtProto seals
 * its frames with it.
 */
namespace BrineVan
{
    class BccService
    {
        public static byte GetBcc(byte[] bt)
        {
            byte bcc = 0;
            if (bt != null)
            {
                for (int i = 0; i < bt.Length; i++)
                {
                    bcc ^= bt[i];
                }
            }

            return bcc;
        }

        public static byte GetBcc(byte[] bt, int len)
        {
            byte bcc = 0;
            // A len past the end of the array is capped, so the whole array is folded.
            len = bt.Length > len ? len : bt.Length;
            for (int i = 0; i < len; i++)
            {
                bcc ^= bt[i];
            }
            return bcc;
        }

        public static byte GetBcc(byte[] bt, int len, int index)
        {
            byte bcc = 0;
            len = bt.Length > len ? len : bt.Length;
            // Here len is an end position, not a count: index 2 with len 5 folds bt[2] to bt[4].
            for (int i = index; i < len; i++) 
            {
                 bcc ^= bt[i];
            }
            return bcc;
        }
    }
}
