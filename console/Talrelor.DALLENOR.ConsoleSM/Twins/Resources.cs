/*
 * Keeps resource lookup state for the assembly given to Initialize, then sends string and
 * enumeration lookups to DallenorResources with that state. Initialize should run before
 * GetString, because name and assy stay empty or null until then.
 */
using System;
using System.Reflection;
using System.Resources;

namespace Talrelor.DALLENOR{

[InitializeResources]
class Resources : DallenorResources
{
    static ResourceManager rm = null;
    static Assembly assy = null;
    static IdentityInfo identityInfo = Identity.Info();
    static string name = string.Empty;
    public static void Initialize( Assembly a )
    {
        // Once rm is set, later calls do nothing, even with a different assembly.
        if ( rm == null )
        {
            assy = a;
            System.Reflection.AssemblyName an = new AssemblyName(a.FullName);
            name = an.Name;
            name = name.Replace("140", "");

            rm = DallenorResources.Initialize( name, assy );
            DallenorResources.AddICSResources( identityInfo.InstrumentType, identityInfo.FilenameRoot, identityInfo.CoreResources, identityInfo.Resources );
        }
    }
    public static string GetString( string resourceName )
    {
        // rm is passed by ref, so the callee may replace the shared manager.
        return DallenorResources.GetString( resourceName, name, assy, ref rm );
    }
    public static string GetICSEnumeration( string typeName, string id )
    {
        return DallenorResources.GetICSEnumeration( identityInfo.FilenameRoot, typeName, id );
    }
}
}
