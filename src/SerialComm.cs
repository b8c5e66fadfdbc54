using System;  // for exception
using System.Windows.Forms;  // for message box
using System.IO.Ports;  // for serial port
using System.Threading;

namespace BELSAVEX
{
    /// <summary>
    /// Wraps a SerialPort and keeps received bytes in a 1024-byte buffer that the fetch calls read
    /// in arrival order.
    /// </summary>
    public class SerialComm
    {
        SerialPort m_port;
        byte[] read_buffer;  // buffer for incoming data
        int write_ptr;  // write pointer
        int read_ptr;   // read pointer
        Thread read_thread;
        public string PortName { get { return m_port.PortName; }  
                                      set { m_port.PortName = value; } }
        public int BaudRate  {get  { return m_port.BaudRate;  }    
                                    set  { m_port.BaudRate = value;} }
        public Parity Parity {get  { return m_port.Parity;    }    
                                    set  { m_port.Parity = value;} }
        public int DataBits   {get  { return m_port.DataBits;  }   
                                    set { m_port.DataBits = value; } }
        public StopBits StopBits  {get  { return m_port.StopBits;} 
                                    set { m_port.StopBits = value; }}
        /// <summary>
        /// Bytes stored but not yet fetched. The buffer is linear, so this is write_ptr minus
        /// read_ptr; both pointers go back to zero once everything has been read, and MakeRoom
        /// moves them to the front before more is taken in.
        /// </summary>
        public int ReadBufferCount { get { return write_ptr - read_ptr;  } }



        public SerialComm()
        {
            m_port = new SerialPort();
            m_port.StopBits = StopBits.One;
            m_port.DataBits = 8;
            // These timeouts apply to the port's own Read and Write calls. The fetch methods take
            // their own timeout.
            m_port.ReadTimeout = 2000;
            m_port.WriteTimeout = 2000;

            m_port.DataReceived += new SerialDataReceivedEventHandler(PortDataRecieved);
           // set buffer for incoming data
            read_buffer = new byte[1024];
            read_ptr = 0;
            write_ptr = 0;
        }
        
        // this function will be called when any byte is recieved.
        void PortDataRecieved(object sender, SerialDataReceivedEventArgs e)
        {
            // add incoming bytes to read buffer.
            try
            {

                int bytes_to_read = m_port.BytesToRead;
                // DataReceived is raised on a secondary thread, so the buffer and pointers change
                // only under this lock, which the fetch methods also take.
                lock (read_buffer)
                {
                    // Read may return fewer bytes than requested, so write_ptr advances by the
                    // count actually read. Bytes beyond the buffer's room stay in the port.
                    bytes_to_read = m_port.Read(read_buffer, write_ptr, MakeRoom(bytes_to_read));
                    write_ptr += bytes_to_read;
                }
            }
            catch (Exception ex)
            {
                Log.LogException(ex);
            }
        }

        /// <summary>
        /// Moves the unread bytes to the front of the buffer and returns how many of count fit
        /// behind them. Called under the buffer's lock.
        /// </summary>
        int MakeRoom(int count)
        {
            Array.Copy(read_buffer, read_ptr, read_buffer, 0, write_ptr - read_ptr);
            write_ptr -= read_ptr;
            read_ptr = 0;
            return Math.Min(count, read_buffer.Length - write_ptr);
        }
        
        
        /// <summary>
        /// Returns an empty array rather than null when no ports are found.
        /// </summary>
        public static string[] GetAllPorts()
        { 
            string[] ports = SerialPort.GetPortNames(); 
            if  (ports == null)
                return new string[0];
            else
                return ports;
        }

        
        /// <summary>
        /// Open serial port, return 0 if Ok
        /// </summary>
        public int Open()
        {
            // Opening a port that is already open does nothing and still returns 0. Any failure is
            // logged and gives -1.
            if (!m_port.IsOpen)
            {
                try
                {
                    m_port.Open();
                    // Removes bytes left in the driver buffers from before this open.
                    m_port.DiscardInBuffer();
                    m_port.DiscardOutBuffer();

                    if (!m_port.IsOpen)
                    {
                        if (read_thread != null)
                        {
                            read_thread.Abort();
                            read_thread = null;
                        }
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    Log.LogException(ex);
                    return -1;
                }
            }
            
            return 0;
        }
        
        
        public int Close()
        {
            if (m_port.IsOpen)
            {
                m_port.Close();

                if (read_thread != null)
                {
                    read_thread.Abort();
                    read_thread = null;
                }
            }
            return 0;    
        }
        
        public bool IsOpen()
        {
            return m_port != null && m_port.IsOpen;
        }
        private byte[] one_byte_buff = new byte[1];


        // fetch one byte from port.
        public bool FetchOneByte(out byte data, int timeout)
        {
            DateTime t1 = DateTime.Now;

            
            try
            {
                
                while (ReadBufferCount < 1)
                {
                    // DataReceived may never be raised, so bytes waiting in the port are taken in
                    // here too; only when there are some, since a Read of 0 bytes blocks.
                    if (m_port.BytesToRead > 0)
                        PortDataRecieved(m_port, null);
                    // wait until data arrive or until timeout
                    TimeSpan ts = DateTime.Now - t1;
                    if (ts.TotalMilliseconds > timeout)
                    {
                        lock (read_buffer)
                        {
                            ClearRecievedData();
                            data = 0;
                        }
                        return false;
                    }
                }

                lock (read_buffer)
                {
                    // we have some data, read one byte
                    data = read_buffer[read_ptr++];

                    if (read_ptr == write_ptr)
                    {
                        read_ptr = 0;
                        write_ptr = 0;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as a failed fetch, with data set
                // to 0.
                MessageBox.Show(ex.Message);
                data = 0;
                return false;
            }
            
        }
        
        
        public bool FetchBytes(int count, out byte[] data, int timeout)
        {
            DateTime t1 = DateTime.Now;
            try
            {

                // Polls without sleeping until count bytes are buffered. The timeout is in
                // milliseconds, measured from entry.
                while (ReadBufferCount < count)
                {
                    if (m_port.BytesToRead > 0)
                        PortDataRecieved(m_port, null);
                    // wait until data arrive or until timeout
                    TimeSpan ts = DateTime.Now - t1;
                    // On timeout every buffered byte is dropped, including a partial block, along
                    // with bytes still held by the driver.
                    if (ts.TotalMilliseconds > timeout)
                    {
                        lock (read_buffer)
                        {
                            ClearRecievedData();
                            data = null;
                        }
                        return false;
                    }
                }

                lock (read_buffer)
                {
                    // we have enough data, read input buffer
                    data = new byte[count];
                    Array.Copy(read_buffer, read_ptr, data, 0, count);
                    read_ptr += count;

                    // Example: with read_ptr 4, write_ptr 10 and count 6, bytes 4 to 9 are copied
                    // and both pointers end at 10, so both reset to 0 and the next data is stored
                    // from the start.
                    if (read_ptr == write_ptr)
                    {
                        read_ptr = 0;
                        write_ptr = 0;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                data = null;
                return false;
            }
            
        }

        public bool SendBytes(byte[] data)
        {
            if (!m_port.IsOpen)
                return false;

            m_port.DiscardOutBuffer();
            // Write blocks, and throws after WriteTimeout (2000 ms) if the data cannot be sent.
            m_port.Write(data, 0, data.Length);

            return true;
        }

        public bool SendByte(byte data)
        {
            if (!m_port.IsOpen)
                return false;

            // Drops earlier input so that a later fetch sees only bytes that arrive after this one
            // is sent.
            ClearRecievedData();
            one_byte_buff[0] = data;
            m_port.Write(one_byte_buff, 0, 1);
            return true;
        }

        public void ClearRecievedData()
        {
            // The pointers change only under the buffer's lock, as in the receive handler.
            lock (read_buffer)
            {
                read_ptr = 0;
                write_ptr = 0;
                m_port.DiscardInBuffer();
            }
        }
        void ReadPortThread()
        {
            try
            {
                while (true)
                {
                    int bytes_to_read = m_port.BytesToRead;
                    if (bytes_to_read > 0)
                    {
                        lock (read_buffer)
                        {
                            bytes_to_read = m_port.Read(read_buffer, write_ptr, MakeRoom(bytes_to_read));
                            write_ptr += bytes_to_read;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    
    }
}
