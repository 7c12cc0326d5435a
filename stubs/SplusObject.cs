// Stand-in for the control processor's runtime, which no package registry serves.
// The base of a user module, and the small types its generated code names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Crestron.Logos.SplusObjects
{
    public class SplusExecutionContext
    {
        public int SourceCodeLine;
    }

    public class SplusObject
    {
        private readonly string instanceName;
        internal readonly EventQueue Events = new EventQueue();

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, StringInput> m_StringInputList = new Dictionary<uint, StringInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected SplusStructureBase NVRAM;

        public SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            this.instanceName = instanceName;
        }

        public virtual object FunctionMain(object obj)
        {
            return obj;
        }

        public virtual void LogosSplusInitialize()
        {
        }

        public virtual void LogosSimplSharpInitialize()
        {
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        /// <summary>Writes the exception, as the processor's error log would.</summary>
        protected void ObjectCatchHandler(Exception e)
        {
            Console.WriteLine("{0}: {1}: {2}", instanceName, e.GetType().Name, e.Message);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void Trace(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }

        /// <summary>The value of the byte at a 1-based position, 0 past the end.</summary>
        protected int Byte(CrestronString text, int position)
        {
            return position >= 1 && position <= text.Text.Length ? text.Text[position - 1] : 0;
        }

        protected int Mod(int dividend, int divisor)
        {
            return dividend % divisor;
        }

        /// <summary>Runs each handler as an event of this module, the input's array index in its arguments.</summary>
        internal void Raise(int arrayIndex, IEnumerable<InputChangeHandlerWrapper> handlers)
        {
            Events.Run(handlers.Select(h => (Action)(() => h.Handler(new SignalEventArgs(arrayIndex)))).ToList());
        }
    }

    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        /// <summary>The module's non-volatile structure has no members, so there is nothing to list.</summary>
        public void PopulateCustomAttributeList(bool value)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int size, bool isNonVolatile, bool isPacked)
        {
        }
    }

    public class SocketInfo
    {
        public SocketInfo(int count, SplusObject owner)
        {
        }

        public bool ResolveHostName { get; set; }
    }

    public static class InitialParametersClass
    {
        public static bool ResolveHostName { get; set; }
    }
}
