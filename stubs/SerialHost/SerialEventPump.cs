// Stand-in for the serial events Windows raises: Mono never raises SerialPort.DataReceived.
// While bytes wait on an open port, this raises the port's DataReceived, one event at a time.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace SerialHost
{
    public class SerialEventPump
    {
        private static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
        private static readonly ConstructorInfo eventArgs = typeof(SerialDataReceivedEventArgs).GetConstructor(
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialData) }, null);

        private readonly Func<IEnumerable<SerialPort>> ports;

        public SerialEventPump(Func<IEnumerable<SerialPort>> ports)
        {
            this.ports = ports;
            new Thread(Run) { IsBackground = true, Name = "serial events" }.Start();
        }

        private void Run()
        {
            while (true)
            {
                foreach (SerialPort port in ports())
                {
                    try
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                        {
                            onDataReceived.Invoke(port, new[] { eventArgs.Invoke(new object[] { SerialData.Chars }) });
                        }
                    }
                    catch (Exception)
                    {
                        // The port was closed between the check and the read.
                    }
                }
                Thread.Sleep(20);
            }
        }
    }
}
