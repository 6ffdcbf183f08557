// Namespaces the console forms name in using directives and take no type from; declared here so
// that they exist.
namespace Talrelor.DALLENOR.AcquityPlot { }
namespace Talrelor.DALLENOR.Diagnostics { }
namespace Talrelor.DALLENOR.Security { }
namespace Talrelor.DALLENOR.Instrument { }
namespace Talrelor.ACQUITYSM { }
namespace Talrelor.DALLENOR.RemotingSupport { }
namespace DotNetMagicLocal { }
