// Stand-in for the control processor's runtime, which no package registry serves.
// The string, number and event functions that generated module code calls. Positions are 1-based.
using System;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }

        public static int Not(int value)
        {
            return value == 0 ? 1 : 0;
        }

        public static int Length(CrestronString text)
        {
            return text.Text.Length;
        }

        public static CrestronString Mid(CrestronString text, int start, int count)
        {
            string value = text.Text;
            if (start < 1)
                start = 1;
            if (start > value.Length || count <= 0)
                return "";
            return value.Substring(start - 1, Math.Min(count, value.Length - start + 1));
        }

        public static CrestronString Left(CrestronString text, int count)
        {
            return Mid(text, 1, count);
        }

        /// <summary>Takes count characters off the front of the string and returns them.</summary>
        public static CrestronString Remove(int count, CrestronString text)
        {
            string taken = Left(text, count).Text;
            text.Text = text.Text.Substring(taken.Length);
            return taken;
        }

        /// <summary>Takes the first character off the string and returns its code.</summary>
        public static int GetC(CrestronString text)
        {
            return text.Text.Length == 0 ? 0 : Remove(1, text).Text[0];
        }

        /// <summary>The position of the first match, 0 when there is none.</summary>
        public static int Find(CrestronString match, CrestronString text)
        {
            return text.Text.IndexOf(match.Text, StringComparison.Ordinal) + 1;
        }

        /// <summary>0 when equal, else negative or positive as the first string sorts before or after the second.</summary>
        public static int CompareStrings(CrestronString left, CrestronString right)
        {
            return Math.Sign(string.CompareOrdinal(left.Text, right.Text));
        }

        public static CrestronString Chr(int code)
        {
            return ((char)(code & 0xFF)).ToString();
        }

        public static CrestronString ItoA(int value)
        {
            return value.ToString();
        }

        /// <summary>Upper-case hex with no padding: 5 gives "5", 500 gives "1F4".</summary>
        public static CrestronString ItoHex(int value)
        {
            return value.ToString("X");
        }

        /// <summary>The value of the hex digits at the front of the string; 0 when there are none.</summary>
        public static int HextoI(CrestronString text)
        {
            int value = 0;
            foreach (char c in text.Text)
            {
                if (!Uri.IsHexDigit(c))
                    break;
                value = value * 16 + Convert.ToInt32(c.ToString(), 16);
            }
            return value;
        }

        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return args.ArrayIndex;
        }

        /// <summary>
        /// Takes the buffer's text up to and including the delimiter out of it and returns it.
        /// Until the delimiter is in the buffer, the event waits and the module's other events run.
        /// </summary>
        public static CrestronString Gather(CrestronString delimiter, BufferInput buffer)
        {
            buffer.Owner.Events.WaitUntil(() => Find(delimiter, buffer) != 0);
            return Remove(Find(delimiter, buffer) + delimiter.Text.Length - 1, buffer);
        }
    }
}
