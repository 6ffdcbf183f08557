/*
 * Read-only access to the server library's SMServerClass and its diagnostics, elevator-diagnostics
 * and nano interfaces, plus the instrument and detector interfaces; IDiag and iSMDiagnostics share
 * one type.
 */
using AcquitySMServerLib;
using INSTRUMENTIFCLib;

namespace Talrelor.DALLENOR
{
    public interface IServerLib
    {
        AcquitySMServerLib.ISMDiagnostics IDiag { get;}
        AcquitySMServerLib.SMServerClass SMServerClass { get;}
        INSTRUMENTIFCLib.IInstrument IInstr { get;}
        INSTRUMENTIFCLib.IInstrument3 IInstr3 { get;}
        INSTRUMENTIFCLib.IDetector IDetector { get;}
        AcquitySMServerLib.ISMDiagnostics iSMDiagnostics { get;}
        AcquitySMServerLib.IElevatorDiagnostics iElevatorDiagnostics { get; }
        AcquitySMServerLib.INanoSM iNanoSM { get;}
    }
}
