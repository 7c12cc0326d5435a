// Stand-in for the control processor's runtime, which no package registry serves.
// A byte string with a fixed maximum length: each character holds one byte (0..255).
using System;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII
    }

    public class CrestronString
    {
        private readonly int maxLength;
        private string text = "";

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
        {
            this.maxLength = maxLength;
        }

        private CrestronString(string text)
        {
            maxLength = int.MaxValue;
            this.text = text ?? "";
        }

        /// <summary>The text; setting it keeps no more than the maximum length.</summary>
        internal string Text
        {
            get { return text; }
            set { text = value.Length > maxLength ? value.Substring(0, maxLength) : value; }
        }

        public void UpdateValue(CrestronString value)
        {
            Text = value.Text;
        }

        public static implicit operator CrestronString(string text)
        {
            return new CrestronString(text);
        }

        public static CrestronString operator +(CrestronString left, CrestronString right)
        {
            return new CrestronString(left.Text + right.Text);
        }

        public static bool operator ==(CrestronString left, CrestronString right)
        {
            return left?.Text == right?.Text;
        }

        public static bool operator !=(CrestronString left, CrestronString right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is CrestronString other && this == other;
        }

        public override int GetHashCode()
        {
            return Text.GetHashCode();
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
