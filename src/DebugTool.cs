/*
 * Writes debug output to the console; PrintBytes prints a tag, "=", and at most len bytes as
 * space-separated two-digit uppercase hex, so 0A FF with tag X gives "X= 0A FF".
 */
using System;
using System.Text;

namespace BrineVan
{
    public class DebugTool
    {
        public static void PrintInfo(String obj)
        {
            Console.WriteLine(obj);
        }

        public static void PrintBytes(byte[] data, int len, String tag = "Send datahex")
        {
            if (data == null) return;

            StringBuilder builderString = new StringBuilder();

            for (int i = 0; i < data.Length && i < len; i++)
            {
                builderString.Append(" " + (data[i].ToString("X").PadLeft(2, '0')));
            }
            System.Console.WriteLine(tag + "=" + builderString);
        }
    }
}
