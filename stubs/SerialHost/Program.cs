// Host for the TORRIVAN program under Mono: starts the program's own entry point on this STA
// thread and raises DataReceived on the serial ports its forms hold (see SerialEventPump).
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace SerialHost
{
    static class Program
    {
        private static readonly HashSet<SerialPort> formPorts = new HashSet<SerialPort>();

        [STAThread]
        static void Main()
        {
            new SerialEventPump(FormPorts);
            typeof(TORRIVAN.MainForm).Assembly.EntryPoint.Invoke(null, null);
        }

        private static IEnumerable<SerialPort> FormPorts()
        {
            try
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    {
                        if (field.FieldType == typeof(SerialPort))
                        {
                            formPorts.Add((SerialPort)field.GetValue(form));
                        }
                    }
                }
            }
            catch (InvalidOperationException)
            {
                // The form list changed while it was read; the next round reads it again.
            }
            return formPorts;
        }
    }
}
