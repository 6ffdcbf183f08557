/*
 * Holds the plain values of the sample handling startup parameters. Its field initializers act as
 * the built-in defaults, and a copy constructor clones them. The name-keyed Get and Set methods
 * let CompatSMStartupSettings address a field by its name constants, and each method covers only
 * the fields of its own type.
 */
namespace Talrelor.DALLENOR
{
    /// <summary>
    /// Additional parameters used by the SM
    /// </summary>
    public class CompatSMStartupParameters {
        public bool primeWeakWash = true;
        public bool primeStrongWash = true;
        /// <summary>
        /// These initial values are what a new instance, and so the defaults object of
        /// CompatSMStartupSettings, starts with: primes on, 10 strong wash cycles, both
        /// temperatures 0, characterize checks off and lamp on.
        /// </summary>
        public int primeStrongWashCycles = 10;
        public bool primeSampleSyringe = true;
        public float sampleTemperature = 0;
        public float columnTemperature = 0;
        public bool characterizeSeal = false;
        public bool characterizeNeedleAndLoop = false;
        public bool lampOn = true;

        public CompatSMStartupParameters () {
        }
        /// <summary>
        /// Copies every field one by one, so a field added to the class must also be added here, or
        /// copies will keep its initial value.
        /// </summary>
        public CompatSMStartupParameters (CompatSMStartupParameters src) {
            primeWeakWash           = src.primeWeakWash;
            primeStrongWash         = src.primeStrongWash;
            primeStrongWashCycles	= src.primeStrongWashCycles;
            primeSampleSyringe      = src.primeSampleSyringe;
            sampleTemperature       = src.sampleTemperature;
            columnTemperature       = src.columnTemperature;
            characterizeSeal        = src.characterizeSeal;
            characterizeNeedleAndLoop = src.characterizeNeedleAndLoop;
            lampOn                  = src.lampOn;
        }

        public float GetFloat (string name) {
            // Unknown names give -1 rather than an error. A zero from CompareTo counts as a match,
            // and a null name throws.
            float result = -1;
            if      (name.CompareTo (CompatSMStartupSettings.sampleTemperatureName) == 0) result = sampleTemperature;
            else if (name.CompareTo (CompatSMStartupSettings.columnTemperatureName) == 0) result = columnTemperature;
             return result;
        }
        public int GetInt (string name) {
        	// Only primeStrongWashCycles is reachable by name, and any other name yields -1.
        	int result = -1;
        	if      (name.CompareTo (CompatSMStartupSettings.primeStrongWashCyclesName) == 0) result = primeStrongWashCycles;
        	return result;
        }
        public bool GetBoolean (string name) {
            // Returns false for unknown names, which cannot be told apart from a stored false.
            bool result = false;
            if      (name.CompareTo (CompatSMStartupSettings.primeWeakWashName) == 0)     result = primeWeakWash;
            else if (name.CompareTo (CompatSMStartupSettings.primeStrongWashName) == 0)   result = primeStrongWash;
            else if (name.CompareTo (CompatSMStartupSettings.primeSampleSyringeName) == 0)result = primeSampleSyringe;
            else if (name.CompareTo (CompatSMStartupSettings.characterizeSealName) == 0)  result = characterizeSeal;
            else if (name.CompareTo (CompatSMStartupSettings.characterizeNeedleAndLoopName) == 0)result = characterizeNeedleAndLoop;
            else if (name.CompareTo (CompatSMStartupSettings.lampOnName) == 0)            result = lampOn;

            return result;
        }
        public void SetBoolean (string name, bool sw) {
            // Names that match no field are ignored without error, so a misspelled name leaves
            // every field unchanged.
            if      (name.CompareTo (CompatSMStartupSettings.primeWeakWashName) == 0)     primeWeakWash           = sw;
            else if (name.CompareTo (CompatSMStartupSettings.primeStrongWashName) == 0)   primeStrongWash         = sw;
            else if (name.CompareTo (CompatSMStartupSettings.primeSampleSyringeName) == 0)primeSampleSyringe      = sw;
            else if (name.CompareTo (CompatSMStartupSettings.characterizeNeedleAndLoopName) == 0)characterizeNeedleAndLoop = sw;
            else if (name.CompareTo (CompatSMStartupSettings.characterizeSealName) == 0)  characterizeSeal        = sw;
            else if (name.CompareTo (CompatSMStartupSettings.lampOnName) == 0)            lampOn                  = sw;
        }
        public void SetFloat (string name, float f) {
            // Any other name is ignored. Set passes 0 here when a temperature fails to parse.
            if      (name.CompareTo (CompatSMStartupSettings.sampleTemperatureName) == 0) sampleTemperature = f;
            else if (name.CompareTo (CompatSMStartupSettings.columnTemperatureName) == 0) columnTemperature = f;
        }
        public void SetInt (string name, int i) {
        	// Only the strong wash cycle count can be set by name.
        	if      (name.CompareTo (CompatSMStartupSettings.primeStrongWashCyclesName) == 0) primeStrongWashCycles	= i;
        }
    }
}
