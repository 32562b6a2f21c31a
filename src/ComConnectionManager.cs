/*
 * Manages the serial link to an Arduino-based box: it lists candidate COM ports, identifies the
 * board by reading its signature through ArduinoUploader, and then asks the firmware for its
 * settings line. subscribeToPort must be called first, because every port operation goes through
 * the SerialPort it stores. ConnectPort probes two board models on worker threads.
 * LoadFirmwareVersion then sends "a" and waits for dataReceived, which runs on the port's event
 * thread, to parse a digit-led reply and raise ConnectSuccessfull. The outcome events update
 * isConnected and reach subscribers, and ComUpdater reuses the port name and stored signature to
 * flash firmware.
 */
using ArduinoUploader;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;

namespace TORRIVAN
{
    public class ComConnectionManager
    {

        /// <summary>
        /// These lists record each handler added through the Add methods, so ClearHandlers can
        /// remove exactly those and leave the constructor's own handlers subscribed.
        /// </summary>
        private List<EventHandler> _ConnectSuccessfullList;
        private List<EventHandler<Exception>> _ConnectFailedList;
        private List<EventHandler> _ProgressBarList;

        private event EventHandler ConnectSuccessfull;

        private event EventHandler<Exception> ConnectFailed;

        private event EventHandler ProgressBar;

        /// <summary>
        /// Set to 0, 33 and 66 by ConnectPort as each stage finishes; ProgressBar subscribers read
        /// it after each raise.
        /// </summary>
        public int Progress = 0;
        /// <summary>
        /// Set only by SetPortName. ConnectPort's signature probes use this name, so SetPortName
        /// must run before ConnectPort.
        /// </summary>
        private string PortName = String.Empty;
        /// <summary>
        /// Written on the probe thread. It stays empty when no board answered, which makes
        /// ConnectPort try the second model and ComUpdater keep its NanoR3 default.
        /// </summary>
        private string DeviceSignature = String.Empty;
        /// <summary>
        /// Holds field 3 of the board's settings line, or "RecoveryMode" when ConnectPort skips the
        /// firmware query.
        /// </summary>
        private string deviceVersion = String.Empty;

        /// <summary>
        /// Tracks whether this class opened the port. Open and Write check it before opening, and
        /// Close and SetPortName reset it.
        /// </summary>
        private bool isOpen = false;

        private SerialPort serialPort;

        private bool isConnected = false;

        private event EventHandler<bool> isConnectedEvent;

        /// <summary>
        /// Holds the last settings parsed from the board; it is null until the first digit-led line
        /// arrives.
        /// </summary>
        private ConnectBoxSettings connectBoxSettings;
        private event EventHandler<ConnectBoxSettings> connectBoxSettingsEvent;


        private ComUpdater ComUpdater;

        /// <summary>
        /// When true, ConnectPort reports success after the signature probes without asking the
        /// firmware for its version.
        /// </summary>
        public bool recoveryMode;

        public ComConnectionManager()
        {
            _ConnectSuccessfullList = new List<EventHandler>();
            _ConnectFailedList = new List<EventHandler<Exception>>();
            _ProgressBarList = new List<EventHandler>();

          
             // These internal handlers keep isConnected in step with the outcome events and
             // forward it to isConnectedEvent. They are never put in the tracked lists, so
             // ClearHandlers leaves them in place; ConnectSuccessfull therefore always has a
             // subscriber and is raised elsewhere without a null check.
             EventHandler successfullHandler = (sender, e) =>
             {
                 isConnected = true;
                 if(isConnectedEvent != null)
                 {
                     isConnectedEvent(this, isConnected);
                 }
             };


            EventHandler<Exception> failedHandler = (sender, e) => {
                isConnected = false;
                if (isConnectedEvent != null)
                {
                    isConnectedEvent(this, isConnected);
                }
            };

            ConnectSuccessfull += successfullHandler;
            ConnectFailed += failedHandler;

            ComUpdater = new ComUpdater(this);

        }

     

        /// <summary>
        /// Records which outcome event fired while LoadFirmwareVersion polls. Its methods match the
        /// event handler signature, so they can be subscribed directly.
        /// </summary>
        class ConnectionObserver
        {
            bool _Successful;
            bool _Failed;

            public bool WasSuccessful() { return _Successful; }
            public bool HasFailed() { return _Failed; }
            public void Successful(object sender, EventArgs e) { _Successful = true; }
            public void Failed(object sender, EventArgs e) { _Failed = true; }
            public bool Raised() { return _Successful || _Failed; }
        }

        /// <summary>
        /// Must be called before any other port operation, since Open, Write, Close and the name
        /// methods all use the stored SerialPort. Replies from the board then arrive through
        /// dataReceived.
        /// </summary>
        public void subscribeToPort(SerialPort serialPort)
        {
            this.serialPort = serialPort;
            this.serialPort.DataReceived += dataReceived;

        }


        /// <summary>
        /// Runs on the SerialPort event thread. ReadLine blocks until a newline arrives, so each
        /// call handles one reply line. An empty line makes ports[0] throw, and the catch reports
        /// that as a connect failure.
        /// </summary>
        private void dataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {

                string ports = serialPort.ReadLine();
                Console.WriteLine(ports);

                // Only lines starting with a digit count as a settings reply; other lines are
                // printed and raise no event.
                if (Char.IsDigit(ports[0]))
                {

                    //connection is valid

                    string[] connectBoxSettingsString = ports.Split(',');
                    // Field 3 is indexed directly, so a line with fewer than four comma-separated
                    // fields throws here and reaches the catch as a failure. For example, "1,0,2"
                    // fails, while "1,0,2,v3" passes and its missing later fields come back null
                    // from ElementAtOrDefault.
                    this.deviceVersion = connectBoxSettingsString[3];             


                    this.connectBoxSettings = new ConnectBoxSettings
                    {
                        alarmLevel = ConnectBoxSettings.Parse<ConnectBoxSettings.AlarmLevel>(connectBoxSettingsString.ElementAtOrDefault(0)),
                        statusLed = ConnectBoxSettings.Parse<ConnectBoxSettings.StatusLed>(connectBoxSettingsString.ElementAtOrDefault(1)),
                        flashFrequency = ConnectBoxSettings.Parse<ConnectBoxSettings.FlashFrequency>(connectBoxSettingsString.ElementAtOrDefault(2)),
                        flarmErrorBehaviour = ConnectBoxSettings.Parse<ConnectBoxSettings.FlarmErrorBehaviour>(connectBoxSettingsString.ElementAtOrDefault(7)),
                        flashduration = ConnectBoxSettings.Parse<ConnectBoxSettings.FlashDurationStrobe>(connectBoxSettingsString.ElementAtOrDefault(5)),
                        strobePosition = ConnectBoxSettings.Parse<ConnectBoxSettings.StrobePosition>(connectBoxSettingsString.ElementAtOrDefault(6)),
                        deviceVersion = connectBoxSettingsString.ElementAtOrDefault(3),
                    };

                    if (connectBoxSettingsEvent != null)
                    {
                        connectBoxSettingsEvent(this, connectBoxSettings);
                    }


                    // LoadFirmwareVersion's observer waits for this raise, and the constructor's
                    // handler also sets isConnected from it.
                    ConnectSuccessfull(this, EventArgs.Empty);
                }
               
            }
            catch (Exception exception)
            {
                InvokeConnectFailed(this, exception);
            }
        }

        internal List<string> getAvailableComDevices()
        {
            // Lists every port name the system reports, without filtering by device.
            return System.IO.Ports.SerialPort.GetPortNames().ToList();
        }

        internal List<string> getAvailableComDevicesFiltered()
        {
            // Asks WMI for Plug and Play devices whose caption contains "(COM", the form Windows
            // uses for serial ports, to learn which device sits behind each port.
            using (var searcher = new ManagementObjectSearcher
                ("SELECT * FROM Win32_PnPEntity WHERE Caption like '%(COM%'"))
            {
                var posts = System.IO.Ports.SerialPort.GetPortNames();
                // Each entry joins the caption and the DeviceID, so the FTDIBUS and USB test below
                // can match either part.
                var ports = searcher.Get().Cast<ManagementBaseObject>().ToList().Select(p => p["Caption"].ToString() + " -> " + p["DeviceID"].ToString());
                ports.ToList().ForEach(p => Console.WriteLine(p));
                // Keeps only port names whose device caption, "... (COM3)", also mentions FTDIBUS
                // or USB. The name is matched in its brackets, so COM1 does not match COM10.
                return posts.Where(n => ports.Any(s => s.Contains("(" + n + ")") && (s.Contains("FTDIBUS") ||  s.Contains("USB")))).ToList(); 
            }
        }

        /// <summary>
        /// Opens the port only when the flag is false, so repeated calls do not reopen it.
        /// </summary>
        internal void Open()
        {
            if (!isOpen)
            {
                serialPort.Open();
            }
            isOpen = true;
        }

        /// <summary>
        /// Each step has its own try, so a failure to discard buffers, such as on a port that is
        /// not open, does not stop the Close call. The flag is cleared in every case.
        /// </summary>
        internal void Close()
        {
            try
            {
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();
            }
            catch (Exception)
            {
            }

            try
           {
                serialPort.Close();
            }
            catch (Exception)
            {
            }

            isOpen = false;
        }

        /// <summary>
        /// Opens the port on first use, so callers may write without calling Open first.
        /// </summary>
        internal void Write(string text)
        {
            if (!isOpen)
            {
                serialPort.Open();
                isOpen = true;
            }
            serialPort.Write(text);
        }

        internal void SetPortName(string portName)
        {
            // The port is closed before renaming, since SerialPort rejects a name change while
            // open, and the flag follows it so that Open opens the renamed port.
            this.serialPort.Close();
            isOpen = false;
            this.serialPort.PortName = portName;
            PortName = portName;
        }

        internal string GetPortName()
        {
           return this.serialPort.PortName;
        }

        /// <summary>
        /// Identifies the board and then confirms the firmware. Each probe runs GetDeviceSignature
        /// on a thread and polls once per second for up to eleven seconds, stopping early when the
        /// thread ends. The thread is then aborted in case it is still blocked in the uploader.
        /// </summary>
        internal void ConnectPort()
        {

            bool success = false;

            DeviceSignature = "";
            Progress = 0;

            try
            {
                Console.WriteLine("check signatures 1...");
                Thread arduinoThread = new Thread(() => GetDeviceSignature(PortName, ArduinoUploader.Hardware.ArduinoModel.NanoR3));
                arduinoThread.Start();
                success = false;
                for (int i = 0; i <= 10; i++)
                {
                    Thread.Sleep(1000);
                    Console.WriteLine("sleep");
                    if (!arduinoThread.IsAlive)
                    {
                        Console.WriteLine("success or abort 1");
                        break;
                    }

                    if (success)
                    {
                        break;
                    }
                }
                arduinoThread.Abort();
                Console.WriteLine("Länge Key: " + DeviceSignature.Length);
                Progress = 33;
                ProgressBar?.Invoke(this, EventArgs.Empty);

                // An empty signature means the NanoR3 probe got no answer, so the UnoR3PB protocol
                // is tried on the same port.
                if (DeviceSignature.Length < 1)
                {
                    Console.WriteLine("check signatures 2...");
                    Thread arduinoThread2 = new Thread(() => GetDeviceSignature(PortName, ArduinoUploader.Hardware.ArduinoModel.UnoR3PB));
                    arduinoThread2.Start();
                    success = false;
                    for (int i = 0; i <= 10; i++)
                    {
                        Thread.Sleep(1000);
                        Console.WriteLine("sleep");
                        if (!arduinoThread2.IsAlive)
                        {
                            Console.WriteLine("success or abort 2");
                            break;
                        }

                        if (success)
                        {
                            break;
                        }
                    }
                    arduinoThread2.Abort();

                }




                Console.WriteLine("Finish Device Signature with: " + DeviceSignature);
                Progress = 66;
                ProgressBar?.Invoke(this, EventArgs.Empty);

                // Exceptions thrown here, for example while opening the port in
                // LoadFirmwareVersion, reach the catch below, which raises ConnectFailed with a
                // null exception.
                if (recoveryMode == false)
                {
                    LoadFirmwareVersion();
                }
                else
                {
                    Console.WriteLine("Recovery Mode");
                    deviceVersion = "RecoveryMode";
                    ConnectSuccessfull(this, EventArgs.Empty);
                }
                Console.WriteLine("end...");

            }
            catch (Exception e)
            {
                InvokeConnectFailed(this, null);
            }

        }


        /// <summary>
        /// Sends "a" and a newline, then waits up to eleven half-second polls (5.5 seconds) for
        /// dataReceived to raise ConnectSuccessfull, blocking the caller meanwhile. On success the
        /// event is raised once more here; otherwise ConnectFailed is raised with a null exception.
        /// </summary>
        internal void LoadFirmwareVersion()
        {
            Console.WriteLine("Get Firmware Version...");
            Console.WriteLine("open port.");
            Open();
            ConnectionObserver observer = new ConnectionObserver();
            // This observer is unsubscribed after the wait, so calls do not pile up handlers.
            ConnectSuccessfull += observer.Successful;
            Console.WriteLine("send a to board.");
            serialPort.Write("a" + '\n');
            Console.WriteLine("a sent.");
            for (int i = 0; i <=10; i++)
            {
                Thread.Sleep(500);
                if (observer.Raised())
                {
                    break;
                }
            }
            ConnectSuccessfull -= observer.Successful;
            if(observer.WasSuccessful())
            {
                ConnectSuccessfull(this, EventArgs.Empty);
            }
            else
            {
                InvokeConnectFailed(this, null);
            }
        }


        /// <summary>
        /// Raises ConnectFailed only when it has subscribers; the exception argument may be null.
        /// </summary>
        private void InvokeConnectFailed(object sender, Exception e)
        {
            if (ConnectFailed != null)
            {
                ConnectFailed(sender, e);
            }
        }

        /// <summary>
        /// Closes this class's handle first, because the uploader is given only the port name and
        /// Windows lets a single handle hold a serial port open. Errors are swallowed and leave
        /// DeviceSignature empty, which ConnectPort reads as no board of this model.
        /// </summary>
        private void GetDeviceSignature(string port, ArduinoUploader.Hardware.ArduinoModel model)
        {

            try
            {
                Console.WriteLine("close port...");
                Close();
                Console.WriteLine("...port closed");

                // FileName is left empty because this uploader only reads the signature and
                // uploads nothing.
                ArduinoSketchUploaderOptions options = new ArduinoSketchUploaderOptions()
                {
                    FileName = "",
                    PortName = port,
                    ArduinoModel = model
                };

                ArduinoUploaderLogger arduinoLogger = new ArduinoUploaderLogger();

                ArduinoSketchUploader uploader = new ArduinoSketchUploader(options, arduinoLogger, null);

                Console.WriteLine("get signature...");
                this.DeviceSignature = uploader.GetDeviceSignature();
                Console.WriteLine("... received signature");

                Console.WriteLine(DeviceSignature);
            }
            catch (Exception e)
            {
                //do nothing...
            }

        }



        /// <summary>
        /// Subscribes the handler and records it so ClearHandlers can remove it. A handler added
        /// twice is recorded twice and runs twice.
        /// </summary>
        internal void AddConnectSuccessfullHandler(EventHandler handler)
        {
            ConnectSuccessfull += handler;
            _ConnectSuccessfullList.Add(handler);
        }

        internal void AddConnectFailedHandler(EventHandler<Exception> handler)
        {
            ConnectFailed += handler;
            _ConnectFailedList.Add(handler);
        }

        internal void AddProgressBarHandler(EventHandler handler)
        {
            ProgressBar += handler;
            _ProgressBarList.Add(handler);
        }

        /// <summary>
        /// Removes only handlers added through the Add methods; isConnected and settings handlers
        /// are not tracked and need their own Remove calls.
        /// </summary>
        internal void ClearHandlers()
        {
            _ConnectSuccessfullList.ForEach(handler =>
            {
                ConnectSuccessfull -= handler;
            });
            _ConnectSuccessfullList.Clear();

            _ConnectFailedList.ForEach(handler =>
            {
                ConnectFailed -= handler;
            });
            _ConnectFailedList.Clear();

            _ProgressBarList.ForEach(handler =>
            {
                ProgressBar -= handler;
            });
            _ProgressBarList.Clear();
        }

        internal bool GetIsConnected()
        {
            return isConnected;
        }

        internal void AddIsConnectedHandler(EventHandler<bool> handler)
        {
            isConnectedEvent += handler;
        }

        internal void RemoveIsConnectedHandler(EventHandler<bool> handler)
        {
            isConnectedEvent -= handler;
        }

        internal void AddConnectBoxSettingsHandler(EventHandler<ConnectBoxSettings> handler)
        {
            connectBoxSettingsEvent += handler;
        }

        internal void RemoveConnectBoxSettingsHandler(EventHandler<ConnectBoxSettings> handler)
        {
            connectBoxSettingsEvent -= handler;
        }

        /// <summary>
        /// Returns an empty string until a settings line arrives or recovery mode is used.
        /// </summary>
        internal string GetDeviceVersion()
        {
            return deviceVersion;
        }

        internal string GetDeviceSignature()
        {
            return this.DeviceSignature;
        }

        internal ComUpdater GetUpdater()
        {
            return this.ComUpdater;
        }

        internal ConnectBoxSettings GetConnectBoxSettings()
        {
            return this.connectBoxSettings;
        }
    }
}
