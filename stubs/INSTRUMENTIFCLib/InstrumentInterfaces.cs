// Stand-in for the instrument interface COM library of the instrument server: the interop
// interfaces the sample manager code calls, implemented by the simulated sample manager.
namespace INSTRUMENTIFCLib
{
    /// <summary>
    /// Communication state of an instrument; the status event passes its name.
    /// </summary>
    public enum _InstrStatus
    {
        InstrStatus_ACTIVE,
        InstrStatus_NOTFOUND,
    }

    public interface IInstrument
    {
        void Identify(string instrumentId, int flags);
        void RequestExclusive(string who, out sbyte granted);
        void ReleaseExclusive();
        void GetStatusDetail(out _InstrStatus status, out sbyte instrumentStatus, out string statusXml);
        void GetConfiguration(out string packedConfigXml);
    }

    public interface IInstrument2
    {
    }

    public interface IInstrument3
    {
    }

    public interface IConsoleSupport
    {
        void GetConfigurationDetail(out string packedConfigXml);
    }

    public interface IAutoSampler
    {
        void GetBedLayout(out string xml);
        void SetBedLayout(string xml);
    }

    public interface IDetector
    {
    }
}
