// Namespaces the diagnostics dialogs name in using directives and take no type from; declared
// here so that they exist.
namespace Talrelor.DALLENOR.PlotControl { }
namespace Talrelor.ACQUITYPlot { }
namespace Talrelor.DALLENOR.UserMessages { }
namespace Talrelor.ICS.TheLoggedFunctions { }
namespace Talrelor.DALLENOR.LogUtils { }
namespace Talrelor.DALLENOR.Devices { }
namespace Talrelor.DALLENOR.Plotting.ConfigTools { }
namespace Talrelor.DALLENOR.LogWriters { }
namespace DotNetSkin { }
