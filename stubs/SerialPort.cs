// Stand-in for the DataReceived event of System.IO.Ports.SerialPort, which Mono on Linux never
// raises; every form receives only through it. The forms are in namespace PumpConection and
// write "SerialPort", so this class is found before System.IO.Ports.SerialPort. A field declared
// as System.IO.Ports.SerialPort still gets Mono's silent event.
using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace PumpConection
{
    /// <summary>
    /// While the port is open, a background thread looks at BytesToRead every 10 ms and raises
    /// DataReceived (SerialData.Chars) when bytes are waiting: at once when the count changes,
    /// and again every 100 ms while bytes stay unread, so that a handler that queues its read
    /// (BeginInvoke) is not called again for the same bytes on every look.
    /// </summary>
    public class SerialPort : System.IO.Ports.SerialPort
    {
        /// <summary>
        /// SerialDataReceivedEventArgs has only an internal constructor taking the SerialData.
        /// </summary>
        private static readonly SerialDataReceivedEventArgs Caracteres = (SerialDataReceivedEventArgs)Activator.CreateInstance(
            typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);

        /// <summary>
        /// The thread of the current Open; a thread that is no longer this one ends.
        /// </summary>
        private volatile Thread vigia;

        public SerialPort()
        {
        }

        public new event SerialDataReceivedEventHandler DataReceived;

        /// <summary>
        /// A form reads BytesToRead bytes; a queued read that finds them already taken asks for
        /// none, and Mono would then block the UI thread until the bench sends again.
        /// </summary>
        public new int Read(byte[] buffer, int offset, int count)
        {
            return count == 0 ? 0 : base.Read(buffer, offset, count);
        }

        public new void Open()
        {
            base.Open();
            Thread thread = new Thread(Vigiar) { IsBackground = true, Name = "DataReceived " + PortName };
            vigia = thread;
            thread.Start();
        }

        /// <summary>
        /// Close and Dispose both come here (Close calls Dispose(true)), so both stop the thread.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            vigia = null;
            base.Dispose(disposing);
        }

        private void Vigiar()
        {
            int anterior = 0;
            DateTime ultimo = DateTime.MinValue;
            while (vigia == Thread.CurrentThread)
            {
                int bytes;
                try
                {
                    bytes = BytesToRead;
                }
                catch (Exception)
                {
                    // The port was closed or the device went away.
                    return;
                }
                if (bytes > 0 && (bytes != anterior || (DateTime.UtcNow - ultimo).TotalMilliseconds >= 100))
                {
                    ultimo = DateTime.UtcNow;
                    DataReceived?.Invoke(this, Caracteres);
                }
                anterior = bytes;
                Thread.Sleep(10);
            }
        }
    }
}
