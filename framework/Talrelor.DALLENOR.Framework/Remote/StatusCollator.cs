using System.Collections.Generic;

namespace Talrelor.DALLENOR.Remote
{
    /// <summary>
    /// The status channel of one instrument: the instrument server posts its status here and
    /// every subscriber receives it.
    /// </summary>
    public class ChannelBuffer
    {
        public delegate void DetailedStatusEventHandler(string currentState, string statusDetail);

        public event DetailedStatusEventHandler DetailedStatusArrived;

        private string lastState;
        private string lastDetail;

        /// <summary>
        /// Last status posted, or null.
        /// </summary>
        public string LastStatusDetail
        {
            get { lock (this) return lastDetail; }
        }

        /// <summary>
        /// Passes a status of the instrument to the subscribers.
        /// </summary>
        public void Post(string currentState, string statusDetail)
        {
            DetailedStatusEventHandler handler;
            lock (this)
            {
                lastState = currentState;
                lastDetail = statusDetail;
                handler = DetailedStatusArrived;
            }
            if (handler != null)
                handler(currentState, statusDetail);
        }
    }

    /// <summary>
    /// Collects the status of the instruments of the server process, one channel each.
    /// </summary>
    public class StatusCollator
    {
        public static readonly StatusCollator TheCollator = new StatusCollator();

        private readonly Dictionary<string, ChannelBuffer> channels = new Dictionary<string, ChannelBuffer>();

        /// <summary>
        /// The status channel of an instrument, created on first use.
        /// </summary>
        public ChannelBuffer AddInstrument(string id)
        {
            lock (channels)
            {
                ChannelBuffer cb;
                if (!channels.TryGetValue(id, out cb))
                    channels[id] = cb = new ChannelBuffer();
                return cb;
            }
        }
    }
}
