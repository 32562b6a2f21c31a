// Stand-in for the ArduinoUploader library, which NuGet does not serve in the form the program
// calls: only the members the program uses. It uploads an Intel HEX file to an Arduino bootloader
// over a serial port with the STK500v1 protocol, and reads the chip signature.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using ArduinoUploader.Hardware;

namespace ArduinoUploader.Hardware
{
    public enum ArduinoModel
    {
        NanoR3,
        UnoR3PB,
        UnoR324PB
    }
}

namespace ArduinoUploader
{
    public class ArduinoSketchUploaderOptions
    {
        public string FileName { get; set; }
        public string PortName { get; set; }
        public ArduinoModel ArduinoModel { get; set; }
    }

    public interface IArduinoUploaderLogger
    {
        void Info(string message);
    }

    public class ArduinoUploaderException : Exception
    {
        public ArduinoUploaderException(string message) : base(message) { }
    }

    public class ArduinoSketchUploader
    {
        private const byte GetSync = 0x30, EnterProgMode = 0x50, LeaveProgMode = 0x51, LoadAddress = 0x55,
            ProgPage = 0x64, ReadPage = 0x74, ReadSign = 0x75, CrcEop = 0x20, InSync = 0x14, Ok = 0x10;
        private const int PageSize = 128;

        private readonly ArduinoSketchUploaderOptions options;
        private readonly IArduinoUploaderLogger logger;
        private readonly IProgress<double> progress;

        public ArduinoSketchUploader(ArduinoSketchUploaderOptions options, IArduinoUploaderLogger logger, IProgress<double> progress)
        {
            this.options = options;
            this.logger = logger;
            this.progress = progress;
        }

        /// <summary>Reads the chip signature from the bootloader, as "1E-95-0F".</summary>
        public string GetDeviceSignature()
        {
            using (SerialPort port = OpenBootloader())
            {
                string signature = ReadSignature(port);
                Command(port, new[] { LeaveProgMode });
                return signature;
            }
        }

        /// <summary>Writes the HEX file page by page, reading each page back to verify it.</summary>
        public void UploadSketch()
        {
            byte[] image = ReadHexFile(options.FileName);
            using (SerialPort port = OpenBootloader())
            {
                Log("Device signature " + ReadSignature(port));
                Command(port, new[] { EnterProgMode });
                int pages = image.Length / PageSize;
                for (int page = 0; page < pages; page++)
                {
                    int address = page * PageSize;
                    byte[] data = image.Skip(address).Take(PageSize).ToArray();
                    byte[] header = { ProgPage, PageSize >> 8, PageSize & 0xFF, (byte)'F' };
                    SetAddress(port, address);
                    Command(port, header.Concat(data).ToArray());
                    header[0] = ReadPage;
                    SetAddress(port, address);
                    if (!Command(port, header, PageSize).SequenceEqual(data))
                    {
                        throw new ArduinoUploaderException("Verification failed at address 0x" + address.ToString("X4"));
                    }
                    progress?.Report((page + 1) / (double)pages);
                }
                Command(port, new[] { LeaveProgMode });
                Log("Uploaded " + image.Length + " bytes.");
            }
        }

        private SerialPort OpenBootloader()
        {
            int baudRate = options.ArduinoModel == ArduinoModel.NanoR3 ? 57600 : 115200;
            SerialPort port = new SerialPort(options.PortName, baudRate) { ReadTimeout = 500, WriteTimeout = 1000 };
            port.Open();
            try
            {
                // Toggling DTR resets the board into its bootloader.
                port.DtrEnable = false;
                Thread.Sleep(100);
                port.DtrEnable = true;
                Thread.Sleep(100);
                for (int attempt = 0; attempt < 10; attempt++)
                {
                    try
                    {
                        port.DiscardInBuffer();
                        Command(port, new[] { GetSync });
                        Log("In sync with bootloader on " + options.PortName + ".");
                        return port;
                    }
                    catch (ArduinoUploaderException)
                    {
                    }
                }
                throw new ArduinoUploaderException("Unable to get in sync with the bootloader on " + options.PortName + ".");
            }
            catch
            {
                port.Close();
                throw;
            }
        }

        private string ReadSignature(SerialPort port)
        {
            return BitConverter.ToString(Command(port, new[] { ReadSign }, 3));
        }

        private void SetAddress(SerialPort port, int byteAddress)
        {
            int word = byteAddress / 2;
            Command(port, new[] { LoadAddress, (byte)(word & 0xFF), (byte)(word >> 8) });
        }

        /// <summary>Sends a command and returns its answer framed by InSync and Ok.</summary>
        private byte[] Command(SerialPort port, byte[] command, int answerLength = 0)
        {
            port.Write(command.Concat(new[] { CrcEop }).ToArray(), 0, command.Length + 1);
            try
            {
                if (port.ReadByte() != InSync)
                {
                    throw new ArduinoUploaderException("Bootloader out of sync after command 0x" + command[0].ToString("X2"));
                }
                byte[] answer = new byte[answerLength];
                for (int i = 0; i < answerLength; i++)
                {
                    answer[i] = (byte)port.ReadByte();
                }
                if (port.ReadByte() != Ok)
                {
                    throw new ArduinoUploaderException("Bootloader refused command 0x" + command[0].ToString("X2"));
                }
                return answer;
            }
            catch (TimeoutException)
            {
                throw new ArduinoUploaderException("No answer from bootloader to command 0x" + command[0].ToString("X2"));
            }
        }

        /// <summary>Reads an Intel HEX file into a flash image padded with 0xFF to whole pages.</summary>
        private static byte[] ReadHexFile(string fileName)
        {
            var image = new List<byte>();
            int baseAddress = 0;
            foreach (string line in File.ReadAllLines(fileName).Where(l => l.Trim().Length > 0))
            {
                string record = line.Trim();
                if (record[0] != ':' || record.Length < 11 || record.Length % 2 == 0)
                {
                    throw new IOException("Not an Intel HEX record: " + record);
                }
                byte[] bytes = Enumerable.Range(0, record.Length / 2)
                    .Select(i => byte.Parse(record.Substring(1 + 2 * i, 2), NumberStyles.HexNumber)).ToArray();
                if (bytes.Length != bytes[0] + 5 || bytes.Sum(b => b) % 256 != 0)
                {
                    throw new IOException("Corrupt Intel HEX record: " + record);
                }
                int type = bytes[3];
                if (type == 0x00)
                {
                    int address = baseAddress + (bytes[1] << 8) + bytes[2];
                    while (image.Count < address + bytes[0])
                    {
                        image.Add(0xFF);
                    }
                    for (int i = 0; i < bytes[0]; i++)
                    {
                        image[address + i] = bytes[4 + i];
                    }
                }
                else if (type == 0x01)
                {
                    break;
                }
                else if (type == 0x02 || type == 0x04)
                {
                    baseAddress = ((bytes[4] << 8) + bytes[5]) << (type == 0x02 ? 4 : 16);
                }
            }
            if (image.Count == 0)
            {
                throw new IOException("No data in " + fileName);
            }
            while (image.Count % PageSize != 0)
            {
                image.Add(0xFF);
            }
            return image.ToArray();
        }

        private void Log(string message)
        {
            logger?.Info(message);
        }
    }
}
