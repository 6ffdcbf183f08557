namespace Talrelor.DALLENOR {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class CoreSampleOrganizer {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CoreSampleOrganizer() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrelor.DALLENOR.CoreSampleOrganizer", typeof(CoreSampleOrganizer).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap CPSOImage {
            get {
                object obj = ResourceManager.GetObject("CPSOImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap CPSOSchematic {
            get {
                object obj = ResourceManager.GetObject("CPSOSchematic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DoorClosed {
            get {
                object obj = ResourceManager.GetObject("DoorClosed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DoorError {
            get {
                object obj = ResourceManager.GetObject("DoorError", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap DoorOpen {
            get {
                object obj = ResourceManager.GetObject("DoorOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string InteractiveDisplayName {
            get {
                return ResourceManager.GetString("InteractiveDisplayName", resourceCulture);
            }
        }

        internal static string Menu_PlateSensor {
            get {
                return ResourceManager.GetString("Menu_PlateSensor", resourceCulture);
            }
        }

        internal static string Menu_PlateTransfer {
            get {
                return ResourceManager.GetString("Menu_PlateTransfer", resourceCulture);
            }
        }

        internal static string Menu_ResetNVRam {
            get {
                return ResourceManager.GetString("Menu_ResetNVRam", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap OverTravelDetected {
            get {
                object obj = ResourceManager.GetObject("OverTravelDetected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap OverTravelInactive {
            get {
                object obj = ResourceManager.GetObject("OverTravelInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PlateSensorActive {
            get {
                object obj = ResourceManager.GetObject("PlateSensorActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PlateSensorInactive {
            get {
                object obj = ResourceManager.GetObject("PlateSensorInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PowerSupply {
            get {
                object obj = ResourceManager.GetObject("PowerSupply", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap PressureGuage {
            get {
                object obj = ResourceManager.GetObject("PressureGuage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ResetNVRam_Caption {
            get {
                return ResourceManager.GetString("ResetNVRam_Caption", resourceCulture);
            }
        }

        internal static string ResetNVRam_CyclePower {
            get {
                return ResourceManager.GetString("ResetNVRam_CyclePower", resourceCulture);
            }
        }

        internal static string ResetNVRam_Warning {
            get {
                return ResourceManager.GetString("ResetNVRam_Warning", resourceCulture);
            }
        }

        internal static string S0TopForm_Caption_DisableMotors {
            get {
                return ResourceManager.GetString("S0TopForm_Caption_DisableMotors", resourceCulture);
            }
        }

        internal static string S0TopForm_Caption_DisableShelfCheck {
            get {
                return ResourceManager.GetString("S0TopForm_Caption_DisableShelfCheck", resourceCulture);
            }
        }

        internal static string S0TopForm_Caption_PlateSensorOn {
            get {
                return ResourceManager.GetString("S0TopForm_Caption_PlateSensorOn", resourceCulture);
            }
        }

        internal static string sample {
            get {
                return ResourceManager.GetString("sample", resourceCulture);
            }
        }

        internal static string SampleOrganizerModuleInformation {
            get {
                return ResourceManager.GetString("SampleOrganizerModuleInformation", resourceCulture);
            }
        }

        internal static string samples {
            get {
                return ResourceManager.GetString("samples", resourceCulture);
            }
        }

        internal static string Schematic_Plus24VGroundPrefix {
            get {
                return ResourceManager.GetString("Schematic_Plus24VGroundPrefix", resourceCulture);
            }
        }

        internal static string Schematic_Plus24VPrefix {
            get {
                return ResourceManager.GetString("Schematic_Plus24VPrefix", resourceCulture);
            }
        }

        internal static string Schematic_VoltUnits {
            get {
                return ResourceManager.GetString("Schematic_VoltUnits", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap ShelfSensorActive {
            get {
                object obj = ResourceManager.GetObject("ShelfSensorActive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ShelfSensorInactive {
            get {
                object obj = ResourceManager.GetObject("ShelfSensorInactive", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string SO_0point0 {
            get {
                return ResourceManager.GetString("SO_0point0", resourceCulture);
            }
        }

        internal static string SO_CannotMoveZUnlessYIsHome {
            get {
                return ResourceManager.GetString("SO_CannotMoveZUnlessYIsHome", resourceCulture);
            }
        }

        internal static string SO_CannotPerformRequestedOperation {
            get {
                return ResourceManager.GetString("SO_CannotPerformRequestedOperation", resourceCulture);
            }
        }

        internal static string SO_DegreeC {
            get {
                return ResourceManager.GetString("SO_DegreeC", resourceCulture);
            }
        }

        internal static string SO_DegreeCelcius {
            get {
                return ResourceManager.GetString("SO_DegreeCelcius", resourceCulture);
            }
        }

        internal static string SO_Error {
            get {
                return ResourceManager.GetString("SO_Error", resourceCulture);
            }
        }

        internal static string SO_InSampleManager {
            get {
                return ResourceManager.GetString("SO_InSampleManager", resourceCulture);
            }
        }

        internal static string SO_LowerCaseOff {
            get {
                return ResourceManager.GetString("SO_LowerCaseOff", resourceCulture);
            }
        }

        internal static string SO_Menu_Configure {
            get {
                return ResourceManager.GetString("SO_Menu_Configure", resourceCulture);
            }
        }

        internal static string SO_Menu_Control {
            get {
                return ResourceManager.GetString("SO_Menu_Control", resourceCulture);
            }
        }

        internal static string SO_Menu_CreateLogEntry {
            get {
                return ResourceManager.GetString("SO_Menu_CreateLogEntry", resourceCulture);
            }
        }

        internal static string SO_Menu_DisableShelfCheck {
            get {
                return ResourceManager.GetString("SO_Menu_DisableShelfCheck", resourceCulture);
            }
        }

        internal static string SO_Menu_EnableZAxis {
            get {
                return ResourceManager.GetString("SO_Menu_EnableZAxis", resourceCulture);
            }
        }

        internal static string SO_Menu_Maintain {
            get {
                return ResourceManager.GetString("SO_Menu_Maintain", resourceCulture);
            }
        }

        internal static string SO_Menu_ResetSM {
            get {
                return ResourceManager.GetString("SO_Menu_ResetSM", resourceCulture);
            }
        }

        internal static string SO_Menu_ResetSO {
            get {
                return ResourceManager.GetString("SO_Menu_ResetSO", resourceCulture);
            }
        }

        internal static string SO_Menu_ScanAndStoreShelfLayout {
            get {
                return ResourceManager.GetString("SO_Menu_ScanAndStoreShelfLayout", resourceCulture);
            }
        }

        internal static string SO_Menu_StopFlow {
            get {
                return ResourceManager.GetString("SO_Menu_StopFlow", resourceCulture);
            }
        }

        internal static string SO_Menu_Troubleshoot {
            get {
                return ResourceManager.GetString("SO_Menu_Troubleshoot", resourceCulture);
            }
        }

        internal static string SO_Menu_ViewModuleInformation {
            get {
                return ResourceManager.GetString("SO_Menu_ViewModuleInformation", resourceCulture);
            }
        }

        internal static string SO_min {
            get {
                return ResourceManager.GetString("SO_min", resourceCulture);
            }
        }

        internal static string SO_MovePlateLatch_Prompt {
            get {
                return ResourceManager.GetString("SO_MovePlateLatch_Prompt", resourceCulture);
            }
        }

        internal static string SO_MoveXMotor_Prompt {
            get {
                return ResourceManager.GetString("SO_MoveXMotor_Prompt", resourceCulture);
            }
        }

        internal static string SO_MoveYMotor_Prompt {
            get {
                return ResourceManager.GetString("SO_MoveYMotor_Prompt", resourceCulture);
            }
        }

        internal static string SO_MoveZMotor_Prompt {
            get {
                return ResourceManager.GetString("SO_MoveZMotor_Prompt", resourceCulture);
            }
        }

        internal static string SO_Off {
            get {
                return ResourceManager.GetString("SO_Off", resourceCulture);
            }
        }

        internal static string SO_PercentPower {
            get {
                return ResourceManager.GetString("SO_PercentPower", resourceCulture);
            }
        }

        internal static string SO_Plate1_RemainingMessage {
            get {
                return ResourceManager.GetString("SO_Plate1_RemainingMessage", resourceCulture);
            }
        }

        internal static string SO_PlateLatchMove {
            get {
                return ResourceManager.GetString("SO_PlateLatchMove", resourceCulture);
            }
        }

        internal static string SO_PlateRemainingMessage {
            get {
                return ResourceManager.GetString("SO_PlateRemainingMessage", resourceCulture);
            }
        }

        internal static string SO_PleaseTransferPlate {
            get {
                return ResourceManager.GetString("SO_PleaseTransferPlate", resourceCulture);
            }
        }

        internal static string SO_ReturningToNonInteractiveMode {
            get {
                return ResourceManager.GetString("SO_ReturningToNonInteractiveMode", resourceCulture);
            }
        }

        internal static string SO_SampleOrganizerInteractive {
            get {
                return ResourceManager.GetString("SO_SampleOrganizerInteractive", resourceCulture);
            }
        }

        internal static string SO_SampleTemperature {
            get {
                return ResourceManager.GetString("SO_SampleTemperature", resourceCulture);
            }
        }

        internal static string SO_ShelfInfo {
            get {
                return ResourceManager.GetString("SO_ShelfInfo", resourceCulture);
            }
        }

        internal static string SO_ShuttleXMotor {
            get {
                return ResourceManager.GetString("SO_ShuttleXMotor", resourceCulture);
            }
        }

        internal static string SO_ShuttleYMotor {
            get {
                return ResourceManager.GetString("SO_ShuttleYMotor", resourceCulture);
            }
        }

        internal static string SO_ToDownPosition {
            get {
                return ResourceManager.GetString("SO_ToDownPosition", resourceCulture);
            }
        }

        internal static string SO_ToFrontSensor {
            get {
                return ResourceManager.GetString("SO_ToFrontSensor", resourceCulture);
            }
        }

        internal static string SO_ToRearSensor {
            get {
                return ResourceManager.GetString("SO_ToRearSensor", resourceCulture);
            }
        }

        internal static string SO_ToSampleManagerSensor {
            get {
                return ResourceManager.GetString("SO_ToSampleManagerSensor", resourceCulture);
            }
        }

        internal static string SO_ToSampleOrganizerSensor {
            get {
                return ResourceManager.GetString("SO_ToSampleOrganizerSensor", resourceCulture);
            }
        }

        internal static string SO_ToUpPosition {
            get {
                return ResourceManager.GetString("SO_ToUpPosition", resourceCulture);
            }
        }

        internal static string SO_TransferFromShelfToSM {
            get {
                return ResourceManager.GetString("SO_TransferFromShelfToSM", resourceCulture);
            }
        }

        internal static string SO_TransferFromSMToShelf {
            get {
                return ResourceManager.GetString("SO_TransferFromSMToShelf", resourceCulture);
            }
        }

        internal static string SO_TransferToSampleManager {
            get {
                return ResourceManager.GetString("SO_TransferToSampleManager", resourceCulture);
            }
        }

        internal static string SO_TransferToShelf {
            get {
                return ResourceManager.GetString("SO_TransferToShelf", resourceCulture);
            }
        }

        internal static string SO_UnloadValveClose {
            get {
                return ResourceManager.GetString("SO_UnloadValveClose", resourceCulture);
            }
        }

        internal static string SO_UnloadValveClosed {
            get {
                return ResourceManager.GetString("SO_UnloadValveClosed", resourceCulture);
            }
        }

        internal static string SO_UnloadValveControl {
            get {
                return ResourceManager.GetString("SO_UnloadValveControl", resourceCulture);
            }
        }

        internal static string SO_UnloadValveOpen {
            get {
                return ResourceManager.GetString("SO_UnloadValveOpen", resourceCulture);
            }
        }

        internal static string SO_UnloadValvePrompt {
            get {
                return ResourceManager.GetString("SO_UnloadValvePrompt", resourceCulture);
            }
        }

        internal static string SO_Waiting {
            get {
                return ResourceManager.GetString("SO_Waiting", resourceCulture);
            }
        }

        internal static string SO_ZMotor {
            get {
                return ResourceManager.GetString("SO_ZMotor", resourceCulture);
            }
        }

        internal static string SOName {
            get {
                return ResourceManager.GetString("SOName", resourceCulture);
            }
        }

        internal static string SOSerialNumber {
            get {
                return ResourceManager.GetString("SOSerialNumber", resourceCulture);
            }
        }

        internal static string SOTopForm_DisableMotorsPrompt {
            get {
                return ResourceManager.GetString("SOTopForm_DisableMotorsPrompt", resourceCulture);
            }
        }

        internal static string SOTopForm_DisableShelfCheckPrompt {
            get {
                return ResourceManager.GetString("SOTopForm_DisableShelfCheckPrompt", resourceCulture);
            }
        }

        internal static string SOTopForm_PlateSensorOffPrompt {
            get {
                return ResourceManager.GetString("SOTopForm_PlateSensorOffPrompt", resourceCulture);
            }
        }

        internal static string SOTopForm_PlateSensorOnPrompt {
            get {
                return ResourceManager.GetString("SOTopForm_PlateSensorOnPrompt", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Thermometer {
            get {
                object obj = ResourceManager.GetObject("Thermometer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VistaElevatorImage {
            get {
                object obj = ResourceManager.GetObject("VistaElevatorImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap VistaElevatorSchematic {
            get {
                object obj = ResourceManager.GetObject("VistaElevatorSchematic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
