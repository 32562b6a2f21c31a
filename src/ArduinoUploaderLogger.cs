using ArduinoUploader;
using System;

namespace TORRIVAN
{
    /// <summary>
    /// Passes the uploader's messages to the console, like the rest of the program's logging.
    /// </summary>
    public class ArduinoUploaderLogger : IArduinoUploaderLogger
    {
        public void Info(string message)
        {
            Console.WriteLine(message);
        }
    }
}
