/*
 * Lazily creates two resource managers from the executing assembly, one under its own name and one
 * under that name plus "ICS". Plain strings and enumeration texts are served from them.
 */
using System.Text;
using System.Reflection;
using System.Resources;
using Talrelor.DALLENOR.CompactUtilities;

namespace Talrelor.DALLENOR
{
    internal class Resources : AcquityResources
    {
        #region Local Variables

        private static ResourceManager rm = null;
        private static ResourceManager rmICS = null;
        private static Assembly assy = null;
        private static string name = string.Empty;
        private static string nameICS = string.Empty;

        #endregion

        /// <summary>
        /// Each manager is created only while still null, so later calls cost only two checks.
        /// </summary>
        public static void Initialize(Assembly a)
        {

            if (rm == null)
            {
                assy = a;
                name = assy.GetName().Name;

                rm = AcquityResources.Initialize(name, assy);
            }
            if (rmICS == null)
            {
                assy = a;
                nameICS = assy.GetName().Name + "ICS";

                rmICS = AcquityResources.Initialize(nameICS, assy);
            }
        }

        public static string GetString(string resourceName)
        {
            Initialize(Assembly.GetExecutingAssembly());

            // The manager is passed by ref, so AcquityResources can replace the stored one.
            return AcquityResources.GetString(resourceName, name, assy, ref rm);
        }

        public static string GetICSEnumeration(string typeName, string id)
        {
            Initialize(Assembly.GetExecutingAssembly());

            // Keys join type and id with two underscores, e.g. "Mode" and "3" give "Mode__3".
            return AcquityResources.GetString(typeName + "__" + id, nameICS, assy, ref rmICS);
        }
    }
}
