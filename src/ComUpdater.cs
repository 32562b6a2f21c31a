/*
 * Flashes a firmware file onto the board on the manager's current port. uploadFile runs
 * uploadSketch on a worker thread and, while waiting, raises ProgressBar as Progress rises by one
 * every 400 ms. It aborts the thread after at most 101 steps, about 40 seconds. uploadSketch picks
 * the board model from the signature ConnectPort stored, uploads the file, and calls
 * LoadFirmwareVersion before raising UpdateSuccessfull; exceptions raise UpdateFailed.
 */
using ArduinoUploader;
using ArduinoUploader.Hardware;
using System;
using System.Collections.Generic;
using System.Threading;

namespace TORRIVAN
{

    public class ComUpdater
    {

        private ComConnectionManager comConnectionManager;

        /// <summary>
        /// These lists record handlers added through the Add methods, so ClearHandlers can remove
        /// exactly those.
        /// </summary>
        private List<EventHandler> _UpdateSuccessfullList;
        private List<EventHandler<Exception>> _UpdateFailedList;
        private List<EventHandler> _ProgressBarList;

        private event EventHandler UpdateSuccessfull;

        private event EventHandler<Exception> UpdateFailed;

        private event EventHandler ProgressBar;

        /// <summary>
        /// Holds the last step reached by uploadFile, between 0 and 100.
        /// </summary>
        public int Progress = 0;

        internal ComUpdater(ComConnectionManager comConnectionManager)
        {
            this.comConnectionManager = comConnectionManager;
            _UpdateSuccessfullList = new List<EventHandler>();
            _UpdateFailedList = new List<EventHandler<Exception>>();
            _ProgressBarList = new List<EventHandler>();
        }

        internal void uploadFile(string updateFilePath)
        {

            try {

                Thread arduinoThread = new Thread(() => uploadSketch(comConnectionManager.GetPortName(), updateFilePath));
                arduinoThread.Start();
                // Progress is set after the sleep and the liveness check, so it stops short of 100
                // when the upload ends early. An upload taking 10.2 seconds leaves Progress at 24,
                // because the check at 10.4 seconds finds the thread finished.
                for (int i = 0; i <= 100; i++)
                {
                    Thread.Sleep(400);
                    if (!arduinoThread.IsAlive)
                    {
                        break;
                    }
                    Progress = i;
                            ProgressBar?.Invoke(this, EventArgs.Empty);
                }
                arduinoThread.Abort();

            }
            catch (Exception e)
            {
                // Exceptions inside uploadSketch stay on its own thread and are handled there;
                // this catch sees only failures in starting, waiting on or aborting the thread.
                UpdateFailed?.Invoke(this, e);
            }

            Console.WriteLine("End upload section.");
        }

        private void uploadSketch(string port, string updateFilePath)
        {
            ArduinoModel arduinoModel = ArduinoModel.NanoR3;

            // A signature that matches no case, including an empty one from a failed probe, keeps
            // the NanoR3 default.
            switch (comConnectionManager.GetDeviceSignature())
            {
                case "1E-95-16": //PB -> Uno neu
                    arduinoModel = ArduinoModel.UnoR3PB;
                    break;

                case "1E-95-0F": //Nano
                    arduinoModel = ArduinoModel.NanoR3;
                    break;

                case "1E-95-17":
                    arduinoModel = ArduinoModel.UnoR324PB;
                    break;
            }

            ArduinoSketchUploaderOptions options = new ArduinoSketchUploaderOptions()
            {
                FileName = updateFilePath,
                PortName = port,
                ArduinoModel = arduinoModel
            };

            // No logger is passed here, unlike in the manager's signature probe.
            ArduinoSketchUploader uploader = new ArduinoSketchUploader(options, null, null);

            try
            {
                uploader.UploadSketch();
                // Re-reading the version blocks this thread for up to 5.5 seconds before success
                // is reported. If the read fails, ConnectFailed is raised on the manager rather
                // than UpdateFailed here.
                comConnectionManager.LoadFirmwareVersion();
                Console.WriteLine("successful upload.");
                UpdateSuccessfull?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception e)
            {
                UpdateFailed?.Invoke(this, e);
                Console.WriteLine(e);
            }
        }

        internal void AddUpdateSuccessfullHandler(EventHandler handler)
        {
            UpdateSuccessfull += handler;
            _UpdateSuccessfullList.Add(handler);
        }

        internal void AddUpdateFailedHandler(EventHandler<Exception> handler)
        {
            UpdateFailed += handler;
            _UpdateFailedList.Add(handler);
        }

        internal void AddProgressBarHandler(EventHandler handler)
        {
            ProgressBar += handler;

            _ProgressBarList.Add(handler);
        }

        /// <summary>
        /// Removes each handler recorded by the Add methods and empties the lists, so later raises
        /// reach no earlier subscriber.
        /// </summary>
        internal void ClearHandlers()
        {
            _UpdateSuccessfullList.ForEach(handler =>
            {
                UpdateSuccessfull -= handler;
            });
            _UpdateSuccessfullList.Clear();

            _UpdateFailedList.ForEach(handler =>
            {
                UpdateFailed -= handler;
            });
            _UpdateFailedList.Clear();

            _ProgressBarList.ForEach(handler =>
            {
                ProgressBar -= handler;
            });
            _ProgressBarList.Clear();
        }
    }
}
