/*
 * Creates one SMServerClass when constructed and returns that same object from every IServerLib
 * accessor, either directly through interfaces it implements or through runtime as-casts.
 */
using AcquitySMServerLib;
using INSTRUMENTIFCLib;

namespace Talrelor.DALLENOR
{
    public class ServerLibClass: IServerLib
    {
        public ServerLibClass()
        {
        }
        protected SMServerClass serverClass = new SMServerClass();

        public const string GUID_CONTROL_PANEL = "44BFEDFF-47A3-4375-87EA-23CF22E5A75A";

        /// <see cref="Talrelor.ACQUITY.IServerLib.IDiag" />
        public ISMDiagnostics IDiag
        {
            // Same instance as SMServerClass and iSMDiagnostics, so callers holding any of these
            // references act on one object.
            get { return serverClass; }
        }
        public SMServerClass SMServerClass
        {
            get { return serverClass; }
        }

        /// <see cref="Talrelor.ACQUITY.IServerLib.IInstr" />
        public IInstrument IInstr
        {
            // The as-cast yields null rather than throwing when the server object lacks
            // IInstrument; the same holds for IInstrument3 and IDetector below.
            get { return serverClass as IInstrument; }
        }
        public IInstrument3 IInstr3
        {
            get { return serverClass as IInstrument3; }
        }
        public IDetector IDetector
        {
            get { return serverClass as IDetector; }
        }
        public ISMDiagnostics iSMDiagnostics
        {
            get { return serverClass; }
        }
        public IElevatorDiagnostics iElevatorDiagnostics
        {
            get { return serverClass; }
        }
        public INanoSM iNanoSM
        {
            get { return serverClass; }
        }
    }

}
