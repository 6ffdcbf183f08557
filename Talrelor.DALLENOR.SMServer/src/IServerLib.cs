/*
 * Declares read-only accessors that expose an SM server object through several interfaces, with
 * ISMDiagnostics appearing under two property names.
 */
using AcquitySMServerLib;
using INSTRUMENTIFCLib;

namespace Talrelor.DALLENOR
{
    public interface IServerLib
    {
        ISMDiagnostics IDiag { get; }
        SMServerClass SMServerClass { get; }
        IInstrument IInstr { get; }
        IInstrument3 IInstr3 { get; }
        IDetector IDetector { get; }
        ISMDiagnostics iSMDiagnostics { get; }
        IElevatorDiagnostics iElevatorDiagnostics { get; }
        INanoSM iNanoSM { get; }
    }
}
