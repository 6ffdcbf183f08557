namespace Talrelor.DALLENOR.Remote
{
    /// <summary>
    /// What every remote instrument offers: identity, status and commands.
    /// </summary>
    public interface IInstrumentBase
    {
        string Name { get; }
        string StatusXml { get; }
        bool IsOnLine { get; }
        bool IsAvailable { get; }
        string SerialNumber { get; }
        bool DoCommand(string xml);
        bool DoCommand(string xml, out string reply);
    }

    /// <summary>
    /// A remote instrument with exclusive access, configuration and idle state.
    /// </summary>
    public interface IInstrumentBase2 : IInstrumentBase
    {
        bool IsExclusive { get; }
        bool IsIdle { get; }
        string ProductName { get; set; }
        string ConfigurationXml { get; }
        void ResetInstrument();
    }

    /// <summary>
    /// A remote pump.
    /// </summary>
    public interface IPumpBase2 : IInstrumentBase2
    {
        void StopFlow();
    }
}
