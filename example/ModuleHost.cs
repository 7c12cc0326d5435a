using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Crestron.Logos.SplusObjects;
using UserModule_AUTONOMIC_CONTROLS_MIRAGE_AMP_COMMS_PROCESSOR_3_3;

namespace Example
{
    /// <summary>
    /// Does the control processor's part for the module: builds it, wires its signals under the
    /// module's own names (the field X__DOLLAR__ is X$, an array's signals take a 1-based [i]),
    /// and turns lines of text into input changes and output updates into lines of text.
    /// </summary>
    public sealed class ModuleHost
    {
        private readonly Dictionary<string, object> inputs = new Dictionary<string, object>();
        private readonly TextWriter output;

        public ModuleHost(TextWriter output)
        {
            this.output = output;
            var module = new UserModuleClass_AUTONOMIC_CONTROLS_MIRAGE_AMP_COMMS_PROCESSOR_3_3("module", "1", CrestronStringEncoding.eEncodingASCII);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            foreach (FieldInfo field in module.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                string name = field.Name.Replace("__DOLLAR__", "$");
                object value = field.GetValue(module);
                if (value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(InOutArray<>))
                {
                    dynamic array = value;
                    for (uint i = 1; i <= array.Count; i++)
                        Wire(name + "[" + i + "]", array[i]);
                }
                else
                {
                    Wire(name, value);
                }
            }
            module.FunctionMain(null);
        }

        private void Wire(string name, object signal)
        {
            switch (signal)
            {
                case DigitalOutput digital:
                    digital.Updated += value => Print(name, value);
                    break;
                case AnalogOutput analog:
                    analog.Updated += value => Print(name, value);
                    break;
                case StringOutput text:
                    text.Updated += value => Print(name, value);
                    break;
                case DigitalInput _:
                case AnalogInput _:
                case StringInput _:
                    inputs[name] = signal;
                    break;
            }
        }

        private void Print(string name, string value)
        {
            output.WriteLine(name + " = " + value.Replace("\r", "\\r").Replace("\n", "\\n"));
        }

        /// <summary>
        /// NAME pulses a digital input; NAME = v sets an input to a level, a value or text (RX$ = text
        /// adds the text to the receive buffer). In text, \r and \n stand for CR and LF.
        /// </summary>
        public void Handle(string line)
        {
            int equals = line.IndexOf('=');
            string name = (equals < 0 ? line : line.Substring(0, equals)).Trim();
            string value = equals < 0 ? null : line.Substring(equals + 1);
            if (value != null && value.StartsWith(" "))
                value = value.Substring(1);
            if (name.Length == 0)
                return;
            if (!inputs.TryGetValue(name, out object signal))
            {
                output.WriteLine("the module has no input " + name);
                return;
            }
            ushort number;
            switch (signal)
            {
                case DigitalInput digital when value == null:
                    digital.Set(1);
                    digital.Set(0);
                    break;
                case DigitalInput digital when ushort.TryParse(value, out number):
                    digital.Set(number);
                    break;
                case AnalogInput analog when ushort.TryParse(value, out number):
                    analog.Set(number);
                    break;
                case StringInput text when value != null:
                    text.Set(value.Replace("\\r", "\r").Replace("\\n", "\n"));
                    break;
                default:
                    output.WriteLine(name + " takes " + (signal is StringInput ? "text: " : "a number: ") + name + " = v");
                    break;
            }
        }
    }
}
