/*
 * Plain data holders for values grouped under SMBIOS record types 170 to 173, and for properties
 * of the WMI classes Win32_BIOS, Win32_BaseBoard and Win32_SystemEnllosure. Nothing here reads
 * firmware or WMI, so every value comes from whatever code assigns it. Each nested handle or
 * device object is created with its owner, so callers can set its properties straight away.
 */
namespace Library
{
    #region SMBIOS 170

    /// <summary>
    /// Holds five support integers, one per hotkey group, beside five handle objects. Each handle
    /// class has one property per member of the matching hotkey enum in ACPI.cs, in the same order.
    /// </summary>
    public class _SMBIOS170
    {
        /// <summary>
        /// Communication Hotkey
        /// </summary>
        public int CommunicationHotkeySupport { get; set; }
        /// <summary>
        /// Application Hotkey
        /// </summary>
        public int ApplicationHotkeySupport { get; set; }
        /// <summary>
        /// Media Hotkey
        /// </summary>
        public int MediaHotkeySupport { get; set; }
        /// <summary>
        /// Display Hotkey
        /// </summary>
        public int DisplayHotkeySupport { get; set; }
        /// <summary>
        /// Other Hotkey
        /// </summary>
        public int OtherHotkeySupport { get; set; }
        /// <summary>
        /// These are public fields set by their initialisers, not properties, so a new instance
        /// already allows CommunicationHotkeyHandle.WiFiHandle = n. A caller can still replace one
        /// with null.
        /// </summary>
        public _CommunicationHotkeyHandle CommunicationHotkeyHandle = new _CommunicationHotkeyHandle();
        public _ApplicationHotkeyHandle ApplicationHotkeyHandle = new _ApplicationHotkeyHandle();
        public _MediaHotkeyHandle MediaHotkeyHandle = new _MediaHotkeyHandle();
        public _DisplayHotkeyHandle DisplayHotkeyHandle = new _DisplayHotkeyHandle();
        public _OtherHotkeyHandle OtherHotkeyHandle = new _OtherHotkeyHandle();

        /// <summary>
        /// Seven handles matching CommunicationHotkey, from H_WIFI (0x01) through H_RF (0x4000).
        /// </summary>
        public class _CommunicationHotkeyHandle
        {
            public int WiFiHandle { get; set; }
            public int _3GHandle { get; set; }
            public int WiMaxHandle { get; set; }
            public int LTEHandle { get; set; }
            public int BTHandle { get; set; }
            public int NFCHandle { get; set; }
            public int RFButtonHandle { get; set; }
        }

        /// <summary>
        /// Eight handles matching ApplicationHotkey, from H_BACKUP (0x01) through H_EMAIL (0x80).
        /// </summary>
        public class _ApplicationHotkeyHandle
        {
            public int BackupHandle { get; set; }
            public int AracadeHandle { get; set; }
            public int PKeyHandle { get; set; }
            public int SocailnNetworkHandle { get; set; }
            public int HelpHandle { get; set; }
            public int InstantviewHandle { get; set; }
            public int QuickHandle { get; set; }
            public int EmailHandle { get; set; }
        }

        /// <summary>
        /// Eight handles matching MediaHotkey, from H_VOLUMEUP (0x01) through H_MICORPHONE (0x80).
        /// </summary>
        public class _MediaHotkeyHandle
        {
            public int VolumeUpHandle { get; set; }
            public int VolumeDownHandle { get; set; }
            public int MuteHandle { get; set; }
            public int Play_PauseHandle { get; set; }
            public int StopHandle { get; set; }
            public int PreviousHandle { get; set; }
            public int NextHandle { get; set; }
            public int MicrophoneMuteHandle { get; set; }
        }

        /// <summary>
        /// Nine handles matching DisplayHotkey. The last two follow the enum's jump from 0x40 to
        /// 0x100 and 0x200.
        /// </summary>
        public class _DisplayHotkeyHandle
        {
            public int BrightnessUpHandle { get; set; }
            public int BrightnessDownHandle { get; set; }
            public int BacklightOnOffHandle { get; set; }
            public int DisplaySwitchHandle { get; set; }
            public int BacklightOnOff2Handle { get; set; }
            public int DisplaySignalOnOffHandle { get; set; }
            public int DisplaySignalOnOff2Handle { get; set; }
            public int BrightnessUp2Handle { get; set; }
            public int BrightnessDown2Handle { get; set; }
        }

        /// <summary>
        /// Eleven handles matching OtherHotkey, from H_ODD (0x01) through H_ADAPTIVEKBBKLIGHT
        /// (0x400).
        /// </summary>
        public class _OtherHotkeyHandle
        {
            public int ODDHandle { get; set; }
            public int TouchpadHandle { get; set; }
            public int SleepHandle { get; set; }
            public int KBBacklightHandle { get; set; }
            public int PowerSmartHandle { get; set; }
            public int TPDualModeHandle { get; set; }
            public int KeyboardHandle { get; set; }
            public int USBChargeHandle { get; set; }
            public int RotationHandle { get; set; }
            public int LCDRotationHandle { get; set; }
            public int AdaptiveKBBKLightHandle { get; set; }
        }
    }

    #endregion

    #region SMBIOS 171

    /// <summary>
    /// Sixteen DeviceSupport fields, one per DeviceType member in the same order, from D_GPU (0x01)
    /// through D_NFC (0x10). Each is created with the instance, like the handle objects of
    /// _SMBIOS170.
    /// </summary>
    public class _SMBIOS171
    {
        /// <summary>
        /// Is Function Support
        /// </summary>
        public bool IsFunctionSupport { get; set; }
        public DeviceSupport GPU = new DeviceSupport();
        public DeviceSupport LAN = new DeviceSupport();
        public DeviceSupport CardRader = new DeviceSupport();
        public DeviceSupport CCD = new DeviceSupport();
        public DeviceSupport Audio = new DeviceSupport();
        public DeviceSupport FingerPrint = new DeviceSupport();
        public DeviceSupport WirelessLAN = new DeviceSupport();
        public DeviceSupport BT = new DeviceSupport();
        public DeviceSupport WiMax = new DeviceSupport();
        public DeviceSupport _3G = new DeviceSupport();
        public DeviceSupport TouchPad = new DeviceSupport();
        public DeviceSupport TVTunerCard = new DeviceSupport();
        public DeviceSupport TPMTCM = new DeviceSupport();
        public DeviceSupport GSensor = new DeviceSupport();
        public DeviceSupport SmartCad = new DeviceSupport();
        public DeviceSupport NFC = new DeviceSupport();

        /// <summary>
        /// Until assigned, IsSupport is false and VID and PID are 0. A device that is not supported
        /// can therefore look the same as one that was never filled in.
        /// </summary>
        public class DeviceSupport
        {
            public bool IsSupport { get; set; }
            public int VID { get; set; }
            public int PID { get; set; }
        }
    }

    #endregion

    #region SMBIOS 172

    /// <summary>
    /// Revision and every function-support entry are strings and stay null until assigned. This
    /// class converts nothing to numbers or flags.
    /// </summary>
    public class _SMBIOS172
    {
        public string Revision { get; set; }
        /// <summary>
        /// Is Function Support
        /// </summary>
        public bool IsFunctionSupport { get; set; }
        /// <summary>
        /// Created with the instance, so its string members can be set without a null check.
        /// </summary>
        public _FunctionSupport FunctionSupport = new _FunctionSupport();

        public class _FunctionSupport
        {
            /// <summary>
            /// IRST
            /// </summary>
            public string iRST { get; set; }
            /// <summary>
            /// Wireless Connection
            /// </summary>
            public string WirelessConnection { get; set; }
            /// <summary>
            /// HDD Cache Solution
            /// </summary>
            public string HDDCacheSolution { get; set; }
            /// <summary>
            /// LAN Connection
            /// </summary>
            public string LANConnection { get; set; }
            /// <summary>
            /// RAID Mode
            /// </summary>
            public string RAIDMode { get; set; }
            /// <summary>
            /// Second Battery
            /// </summary>
            public string SecondBattery { get; set; }
        }
    }

    #endregion

    #region SMBIOS 173

    /// <summary>
    /// Bitmap is an int. The highest CustonizationBitmap bit, C_NFC at 0x20000000, is below
    /// 0x80000000, so casting any member of that uint enum to int keeps its value positive for a
    /// bitwise test.
    /// </summary>
    public class _SMBIOS173
    {
        public int Bitmap { get; set; }
        /// <summary>
        /// Is Function Support
        /// </summary>
        public bool IsFunctionSupport { get; set; }
    }

    #endregion

    #region Win32_BIOS

    /// <summary>
    /// ReleaseDate is a DateTime value type, so it reads as DateTime.MinValue when never set. The
    /// string properties read as null instead.
    /// </summary>
    public class Win32_BIOS
    {
        /// <summary>
        /// Manufacturer
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// Release Date
        /// </summary>
        public System.DateTime ReleaseDate { get; set; }
        /// <summary>
        /// SMBIOS BIOS Version
        /// </summary>
        public string SMBIOSBIOSVersion { get; set; }
    }

    #endregion

    #region Win32_BaseBoard

    /// <summary>
    /// Four string properties that stay null until assigned. Product carries the board model.
    /// </summary>
    public class Win32_BaseBoard
    {
        /// <summary>
        /// Manufacturer
        /// </summary>
        public string Manufacturer { get; set; }
        /// <summary>
        /// Model
        /// </summary>
        public string Product { get; set; }
        /// <summary>
        /// Version
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Serial Number
        /// </summary>
        public string SerialNumber { get; set; }
    }

    #endregion

    #region Win32_SystemEnllosure

    /// <summary>
    /// A single asset-tag string, null until assigned.
    /// </summary>
    public class Win32_SystemEnllosure
    {
        public string SMBIOSAssetTag { get; set; }
    }

    #endregion
}
