// Stand-in for the control processor's runtime, which no package registry serves.
// A module's inputs and outputs. The host sets inputs through Set, which returns once the
// module has settled, and registers for each output's Updated to see its updates.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Crestron.Logos.SplusObjects
{
    public class SignalEventArgs : EventArgs
    {
        internal SignalEventArgs(int arrayIndex)
        {
            ArrayIndex = arrayIndex;
        }

        /// <summary>The 1-based index, within its array, of the input that raised the event.</summary>
        internal int ArrayIndex { get; }
    }

    public class InputChangeHandlerWrapper
    {
        internal readonly Func<object, object> Handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool value)
        {
            Handler = handler;
        }
    }

    public class InOutArray<T>
    {
        private readonly T[] items;

        public InOutArray(int size, SplusObject owner)
        {
            items = new T[size];
        }

        public int Count => items.Length;

        /// <summary>Indexed 1..Count.</summary>
        public T this[uint index]
        {
            get { return items[index - 1]; }
            set { items[index - 1] = value; }
        }
    }

    public class DigitalInput
    {
        private readonly SplusObject owner;
        private readonly int arrayIndex;

        public DigitalInput(uint join, SplusObject owner) : this(join, join, owner)
        {
        }

        public DigitalInput(uint join, uint firstJoin, SplusObject owner)
        {
            this.owner = owner;
            arrayIndex = (int)(join - firstJoin) + 1;
        }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; } = new List<InputChangeHandlerWrapper>();
        public List<InputChangeHandlerWrapper> OnDigitalChange { get; } = new List<InputChangeHandlerWrapper>();

        public ushort Value { get; private set; }

        /// <summary>A change of level raises OnDigitalChange; a rise from 0 to 1 raises OnDigitalPush first.</summary>
        public void Set(ushort level)
        {
            level = (ushort)(level != 0 ? 1 : 0);
            if (level == Value)
                return;
            Value = level;
            owner.Raise(arrayIndex, level == 1 ? OnDigitalPush.Concat(OnDigitalChange) : OnDigitalChange);
        }
    }

    public class AnalogInput
    {
        private readonly SplusObject owner;
        private readonly int arrayIndex;

        public AnalogInput(uint join, uint firstJoin, SplusObject owner)
        {
            this.owner = owner;
            arrayIndex = (int)(join - firstJoin) + 1;
        }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; } = new List<InputChangeHandlerWrapper>();

        public ushort UshortValue { get; private set; }

        public void Set(ushort value)
        {
            UshortValue = value;
            owner.Raise(arrayIndex, OnAnalogChange);
        }
    }

    /// <summary>A text input, read by the module as a string of at most its maximum length.</summary>
    public class StringInput : CrestronString
    {
        private readonly int arrayIndex;

        public StringInput(uint join, uint firstJoin, int maxLength, SplusObject owner)
            : base(CrestronStringEncoding.eEncodingASCII, maxLength, owner)
        {
            Owner = owner;
            arrayIndex = (int)(join - firstJoin) + 1;
        }

        internal SplusObject Owner { get; }

        public List<InputChangeHandlerWrapper> OnSerialChange { get; } = new List<InputChangeHandlerWrapper>();

        public void Set(string text)
        {
            Text = Take(text);
            Owner.Raise(arrayIndex, OnSerialChange);
        }

        /// <summary>What the input holds once the text has come.</summary>
        protected virtual string Take(string text)
        {
            return text;
        }
    }

    /// <summary>A text input that each new piece of text is appended to, until the module removes it.</summary>
    public class BufferInput : StringInput
    {
        public BufferInput(uint join, int size, SplusObject owner) : base(join, join, size, owner)
        {
        }

        protected override string Take(string text)
        {
            return Text + text;
        }
    }

    public class DigitalOutput
    {
        private ushort value;

        public DigitalOutput(uint join, SplusObject owner)
        {
        }

        public event Action<string> Updated;

        public ushort Value
        {
            get { return value; }
            set
            {
                this.value = (ushort)(value != 0 ? 1 : 0);
                Updated?.Invoke(this.value.ToString());
            }
        }
    }

    public class AnalogOutput
    {
        private ushort value;

        public AnalogOutput(uint join, SplusObject owner)
        {
        }

        public event Action<string> Updated;

        public ushort Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Updated?.Invoke(value.ToString());
            }
        }
    }

    public class StringOutput
    {
        public StringOutput(uint join, SplusObject owner)
        {
        }

        public event Action<string> Updated;

        public void UpdateValue(CrestronString value)
        {
            Updated?.Invoke(value.Text);
        }
    }
}
