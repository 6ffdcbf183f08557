/*--Used only by the solvent manager back panel. It calls ECordSerialReader.dll to read the smart column data for display on the back panel---*/
using System.Text;
using System.IO;
using Talrelor.DALLENOR.Remote;
using System.Runtime.InteropServices;

namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Serves smart column data to the solvent manager back panel through the native reader
    /// library. The IRemote members return null, and the user-comment members do nothing.
    /// </summary>
    public class RemoteECord : IRemote, IRemoteSMStatus, IRemoteSmartColumn
    {
        /// <summary>
        /// Opens the reader on the named serial port, with the name marshalled as an ANSI string.
        /// Only the manufacturing-data getter calls it, so the summary and sample-set reads do not
        /// open the port themselves.
        /// </summary>
        [DllImport("ECordSerialReader.dll", CharSet = CharSet.Ansi, EntryPoint = "InitializeECord")]
        public static extern bool InitializeECord(string portName);

        /// <summary>
        /// The caller passes in a buffer and its capacity through maxSize, which goes in by
        /// reference and can come back changed. The getters below return whatever text the buffer
        /// holds after the call.
        /// </summary>
        [DllImport("ECordSerialReader.dll", EntryPoint="ReadSummaryData")]
        public static extern bool ReadSummaryData([Out]System.Text.StringBuilder xmlOut, [In, Out]ref int maxSize);

        [DllImport("ECordSerialReader.dll", EntryPoint = "ReadManufacturingData")]
        public static extern bool ReadManufacturingData([Out]System.Text.StringBuilder xmlOut, [In, Out]ref int maxSize);

        [DllImport("ECordSerialReader.dll", EntryPoint = "ReadSampleSetHistory")]
        public static extern bool ReadSampleSetHistory([Out]System.Text.StringBuilder xmlOut, [In, Out]ref int maxSize);

        /// <summary>
        /// Writes the column's manufacturing data to a file at the given path, which
        /// ReadSmartColumnManufacturingDataFile then reads back.
        /// </summary>
        [DllImport("ECordSerialReader.dll", EntryPoint = "SaveColumnManufacturingData")]
        public static extern bool SaveColumnManufacturingData(string pathName);

        [DllImport("ECordSerialReader.dll", EntryPoint = "SetInjectionCountThreshold")]
        public static extern bool SetInjectionCountThreshold(int injections);

        /// <summary>
        /// Only stores the port name here. Nothing talks to the reader until a smart column
        /// property is read.
        /// </summary>
        public RemoteECord(string comPort)
        {
            _comPort = comPort;
        }

        #region IRemote Members

        public string ComPort
        {
            set
            {
                _comPort = value;
            }
            get
            {
                return _comPort;
            }
        }

        // Return null
        public IInstrumentBase GetRemoteInterface(string instrument)
        {
            return null;
        }

        // Return null
        public IInstrumentBase GetControlPanelRemoteInterface(string instrument)
        {
            return null;
        }

        // Return null
        public IRemoteStatusCollator RemoteStatusCollator
        {
            get { return null; }
        }

        // Return null
        public IInstrumentBase[] RemoteInterfaces
        {
            get { return null; }
        }

        // Return null
        public IRemoteSystem RemoteSystem
        {
            get { return null; }
        }

        #endregion

        #region IRemoteSMStatus Members

        public string AutosamplerIcsStatus
        {
            set
            {
                // Locks on the instance so the setter and getter of each status string do not
                // interleave across threads.
                lock (this)
                {
                    autoIcsStatus = value;
                }

            }
            get
            {
                lock (this)
                {
                    return autoIcsStatus;
                }
            }
        }

        public string AutosamplerStatusXml
        {
            set
            {
                lock (this)
                {

                    autoStatusXml = value;
                    // Any set clears the first-read flag, just as the first get does, so whichever
                    // comes first clears it.
                    isFirstAutoStatusRead = false;
                }
            }
            get
            {
                lock (this)
                {
                    if (isFirstAutoStatusRead)
                    {
                        isFirstAutoStatusRead = false;
                    }

                    return autoStatusXml;
                }
            }
        }

        public string SmartColumnManufacturingData
        {
            get 
            {
                // Opens the port on every read, so a change to ComPort takes effect on the next
                // call.
                InitializeECord(_comPort);
                // The buffer holds up to 1024 characters.
                int length = 1024;
                System.Text.StringBuilder xml = new System.Text.StringBuilder(length);
                ReadManufacturingData(xml, ref length);
                return xml.ToString();
           }
        }

        public string SmartColumnSummaryData
        {
            get
            {
                int length = 1024;
                System.Text.StringBuilder xml = new System.Text.StringBuilder(length);
                ReadSummaryData(xml, ref length);
                return xml.ToString();
            }
        }

        public byte[] ReadSmartColumnManufacturingDataFile()
        {
            // Every call writes to and reads from the same fixed file name in the user's temp
            // folder.
            string tmpPath = Path.Combine(Path.GetTempPath(), "columnServer.zip");
            // A failed save (no chip) gives no data, as the server's version does.
            if (!SaveColumnManufacturingData(tmpPath))
                return new byte[0];
            byte[] data = null;
            using (FileStream fs = new FileStream(tmpPath, FileMode.Open, FileAccess.Read))
            {
                data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
            }
            return data;
        }

        public string SmartColumnSampleSetAndCommentData
        {
            get 
            {
                // Sample-set history gets a 32768-character buffer, larger than the 1024 used for
                // the other reads.
                int length = 32768;
                System.Text.StringBuilder xml = new System.Text.StringBuilder(length);
                ReadSampleSetHistory(xml, ref length);
                return xml.ToString();
            }
        }

        /// <summary>
        /// Writes the injection count threshold to the column.
        /// </summary>
        public void SetSmartColumnInjectionCountThreshold(int injections)
        {
            SetInjectionCountThreshold(injections);
        }

        public void SetSmartColumnUserComment(string comment)
        {
        }

        public void GetSmartColumnUserComment(out string comment)
        {
            // Always gives an empty comment.
            comment = string.Empty;
        }

        #endregion

        string autoIcsStatus;
        string autoStatusXml;
        string _comPort;
        /// <summary>
        /// Starts true, and the first get or set of AutosamplerStatusXml clears it.
        /// </summary>
        bool isFirstAutoStatusRead = true;

    }
}
