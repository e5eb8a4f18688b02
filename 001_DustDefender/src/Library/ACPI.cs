using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Management;

using Microsoft.Win32;

namespace Library
{
    /// <summary>
    /// Values are explicit, with gaps at 5, 8 and 15. Casting an unlisted number still gives an
    /// enum value without error, so use Enum.IsDefined where that matters.
    /// </summary>
    public enum BootDeviceTable : int
    {
        FirstHDD = 1,
        CDDVDDrive = 2,
        SCSI = 3,
        D2DRecovery = 4,
        PCMICA = 6,
        Network = 7,
        _1394CDROM = 9,
        USBHDD = 10,
        USBCDROM = 11,
        USBFloppy = 12,
        USBKey = 13,
        SecondHDD = 14,
        USBOtherDevices = 16,
        USBToGO = 17,
        IPV6 = 18,
        WindowsBootManager = 19,
        OtherBootableDevices = 20,
    }

    /// <summary>
    /// 0x0A and 0x0B have no name here.
    /// </summary>
    public enum BIOSOption : int
    {
        D2DStatus = 0x01,
        BootOSType = 0x02,
        iFFSTimer = 0x03,
        SystemProtectMode = 0x04,
        WiFiPowerStatus = 0x05,
        WakeOnLAN = 0x06,
        WakeOnWLAN = 0x07,
        LEGO = 0x08,
        OSPowerPlanStatus = 0x09,
        BootModeType = 0x0C,
    }

    /// <summary>
    /// -1 lies outside the non-negative medium numbers, so it can mark a lookup with no match.
    /// </summary>
    public enum MSFT_NetAdapter_NdisMedium : int
    {
        NotFound = -1,
        _802_3 = 0,
        _802_5 = 1,
        FDDI = 2,
        WAN = 3,
        LocalTalk = 4,
        DIX = 5,
        RawArcnet = 6,
        _878_2 = 7,
        ATM = 8,
        WirelessWAN = 9,
        IRDA = 10,
        BPC = 11,
        ConnectionOrientedWAN = 12,
        IP_1394 = 13,
        IB = 14,
        Tunnel = 15,
        Native_802_11 = 16,
        Loopback = 17,
        WiMAX = 18,
        IP = 19
    }

    public enum MSFT_NetAdapter_NdisPhysicalMedium : int
    {
        Unspecified = 0,
        WirelessLAN = 1,
        CableModem = 2,
        PhoneLine = 3,
        PowerLine = 4,
        DSL = 5,
        FC = 6,
        _1394 = 7,
        WirelessWAN = 8,
        Native_802_11 = 9,
        BlueTooth = 10,
        Infiniband = 11,
        WiMAX = 12,
        UWB = 13,
        _802_3 = 14,
        _802_5 = 15,
        IRDA = 16,
        WiredWAN = 17,
        WiredConnectionOrientedWAN = 18,
        Other = 19
    }

    public enum DeviceIDTable : int
    {
        ExternalUSB = 1,
        USBCardReader = 2,
        _3G = 3,
        WiFi = 4,
        LAN = 5,
        Bluetooth = 6,
        TPM_TCM = 7,
        Camera = 8,
        Audio = 9,
        ODD = 10,
        FingerprintReader = 11,
        WiMax = 12,
        eSATA = 13
    }

    /// <summary>
    /// Small indexes (3 to 28) sit beside entries from 0xA0 upward. All values are explicit, so
    /// their order in the list does not matter.
    /// </summary>
    public enum BatteryInformationIndex : int
    {
        BatteryMode = 3,
        Temperature = 8,
        Voltage = 9,
        Current = 10,
        RemainingCapacity = 15,
        CycleCount = 23,
        DesignCapacity = 24,
        DesignVoltage = 25,
        ManufactureDate = 27,
        SerialNumber = 28,
        /// <summary>
        /// AC Voltage
        /// </summary>
        ACVoltag = 0x00A0,
        /// <summary>
        /// AC Current
        /// </summary>
        ACCurrent = 0x00A1,
        /// <summary>
        /// CriticalBatteryPercentage
        /// </summary>
        CriticalBatteryPercentage = 0x00B0
    }

    /// <summary>
    /// Single-bit values that can be combined: Volume Up plus Mute is 0x01 | 0x04 = 0x05. There is
    /// no [Flags] attribute, so ToString on a combination prints the number.
    /// </summary>
    public enum MediaHotkey : int
    {
        /// <summary>
        /// Volume Up(Fn + ↑)
        /// </summary>
        H_VOLUMEUP = 0x01,
        /// <summary>
        /// Volume Down(Fn + ↓)
        /// </summary>
        H_VOLUMEDOWN = 0x02,
        /// <summary>
        /// Mute(Fn + Del)
        /// </summary>
        H_MUTE = 0x04,
        /// <summary>
        /// Play Pause (Fn + End)
        /// </summary>
        H_PLAY_PAUSE = 0x08,
        /// <summary>
        /// Stop (Fn + Ins)
        /// </summary>
        H_STOP = 0x10,
        /// <summary>
        /// Previous (Fn + Home)
        /// </summary>
        H_PREVIOUS = 0x20,
        /// <summary>
        /// Next (Fn + PgUp)
        /// </summary>
        H_NEXT = 0x40,
        /// <summary>
        /// Microphone Mute (F3)
        /// </summary>
        H_MICORPHONE = 0x80
    }

    /// <summary>
    /// Bits 0x02 to 0x20, 0x200, 0x400 and 0x2000 have no name here.
    /// </summary>
    public enum CommunicationHotkey : int
    {
        /// <summary>
        /// WiFi
        /// </summary>
        H_WIFI = 0x01,
        /// <summary>
        /// 3G
        /// </summary>
        H_3G = 0x40,
        /// <summary>
        /// WiMax
        /// </summary>
        H_WIMAX = 0x80,
        /// <summary>
        /// LTE
        /// </summary>
        H_LTE = 0x100,
        /// <summary>
        /// Bluetooth
        /// </summary>
        H_BT = 0x800,
        /// <summary>
        /// NFC
        /// </summary>
        H_NFC = 0x1000,
        /// <summary>
        /// RF Button
        /// </summary>
        H_RF = 0x4000
    }

    public enum ApplicationHotkey : int
    {
        /// <summary>
        /// Backup (Fn +相機)
        /// </summary>
        H_BACKUP = 0x01,
        /// <summary>
        /// Arcade
        /// </summary>
        H_ARACADE = 0x02,
        /// <summary>
        /// Pkey(Fn +媒體播放器)
        /// </summary>
        H_PKEY = 0x04,
        /// <summary>
        /// Socail Network (Fn+小房子)
        /// </summary>
        H_SOCAILNNETWORK = 0x08,
        /// <summary>
        /// Help Support(Fn + F1)
        /// </summary>
        H_HELP = 0x10,
        /// <summary>
        /// InstantView
        /// </summary>
        H_INSTANTVIEW = 0x20,
        /// <summary>
        /// Quick Application Hotkey
        /// </summary>
        H_QUICK = 0x40,
        /// <summary>
        /// Email Hotkey
        /// </summary>
        H_EMAIL = 0x80,
    }

    /// <summary>
    /// 0x80 is skipped between 0x40 and 0x100.
    /// </summary>
    public enum DisplayHotkey : int
    {
        /// <summary>
        /// Brightness Up(Fn + F6)
        /// </summary>
        H_BRIGHTNESSUP = 0x01,
        /// <summary>
        /// Brightness Down(Fn + F5)
        /// </summary>
        H_BRIGHTNESSDOWN = 0x02,
        /// <summary>
        /// LCD BackLight On/Off(Fn + F7)
        /// </summary>
        H_BACKLIGHTONOFF = 0x04,
        /// <summary>
        /// Display Switch(Fn + F8)
        /// </summary>
        H_DISPLAYSWITCH = 0x08,
        /// <summary>
        /// LCD BackLight On/Off(Fn + F10)
        /// </summary>
        H_BACKLIGHTONOFF2 = 0x10,
        /// <summary>
        /// Display Signal On/Off(Fn+F3)
        /// </summary>
        H_DISPLAYSIGNALONOFF = 0x20,
        /// <summary>
        /// Display Signal On/Off(Fn + Shift+F3)
        /// </summary>
        H_DISPLAYSIGNALONOFF2 = 0x40,
        /// <summary>
        /// Brightness Up(Fn + ←)
        /// </summary>
        H_BRIGHTNESSUP2 = 0x100,
        /// <summary>
        /// Brightness Down(Fn + →)
        /// </summary>
        H_BRIGHTNESSDOWN2 = 0x200,
    }

    public enum OtherHotkey : int
    {
        /// <summary>
        /// Optical Disk On/Off (Fn + PrtSc)
        /// </summary>
        H_ODD = 0x01,
        /// <summary>
        /// Touchpad On/Off(Fn + F4)
        /// </summary>
        H_TOUCHPAD = 0x02,
        /// <summary>
        /// Enter Sleep Mode (Fn + F4)
        /// </summary>
        H_SLEEP = 0x04,
        /// <summary>
        /// Keyboard Backlight (FN+ ESC)
        /// </summary>
        H_KBBACKLIGHT = 0x08,
        /// <summary>
        /// PowerSmart
        /// </summary>
        H_POWERSMART = 0x10,
        /// <summary>
        /// Touchpad Dual Mode
        /// </summary>
        H_TPDUALMODE = 0x20,
        /// <summary>
        /// Keyboard Button Swap
        /// </summary>
        H_KEYBOARD = 0x40,
        /// <summary>
        /// USB Charge
        /// </summary>
        H_USBCHARGE = 0x80,
        /// <summary>
        /// Rotation
        /// </summary>
        H_ROTATION = 0x100,
        /// <summary>
        /// LCD Rotation
        /// </summary>
        H_LCDROTATION = 0x200,
        /// <summary>
        /// Adaptive Keyboard Backlight
        /// </summary>
        H_ADAPTIVEKBBKLIGHT = 0x400,
    }

    /// <summary>
    /// The highest value is 0x20000000, so every member also fits a signed int without changing
    /// sign.
    /// </summary>
    public enum CustonizationBitmap : uint
    {
        Misc_TenderVersion = 0x01,
        Misc_AdminPassword = 0x02,
        Misc_BootSequence = 0x04,
        Misc_SplashLogo = 0x08,
        Misc_ExpressCard = 0x10,
        Secutity_FingerPrinter = 0x400,
        Media_Audio = 0x4000,
        Media_Camera = 0x8000,
        Media_ODD = 0x10000,
        Media_USB = 0x20000,
        Media_CardReader = 0x40000,
        C_InternalLAN = 0x1000000,
        C_Bluetooth = 0x2000000,
        C_WiFi = 0x4000000,
        C_3G = 0x8000000,
        C_WiMax = 0x10000000,
        C_NFC = 0x20000000,
    }

    public enum DeviceType : int
    {
        D_GPU = 0x01,
        D_LAN = 0x02,
        D_CardRader = 0x03,
        D_CCD = 0x04,
        D_Audio = 0x05,
        D_FingerPrint = 0x06,
        D_WirelessLAN = 0x07,
        D_BT = 0x08,
        D_WiMax = 0x09,
        D_3G = 0x0A,
        D_TouchPad = 0x0B,
        D_TVTunerCard = 0x0C,
        D_TPMTCM = 0x0D,
        D_GSensor = 0x0E,
        D_SmartCad = 0x0F,
        D_NFC = 0x10,
    }

    /// <summary>
    /// Event numbers are consecutive, not bit flags; compare them with ==.
    /// </summary>
    public enum WMIEventType : int
    {
        GenerateHotkey = 0x01,
        HotkeyBreak = 0x02,
        GraphicSwitch = 0x03,
        BrightnessChange = 0x04,
        Sensor = 0x05,
        Thermal = 0x06,
    }

    /// <summary>
    /// Single bits from 0x01 to 0x40, one per mode.
    /// </summary>
    public enum SensorUsageMode : int
    {
        Laptop = 0x01,
        NonDiscreteTablet = 0x02,
        DiscreteTablet = 0x04,
        Stand = 0x08,
        Tent = 0x10,
        Floating = 0x20,
        Viewing = 0x40,

    }

    /// <summary>
    /// Two 32-bit fields, laid out sequentially by default for a C# struct: 8 bytes, x then y.
    /// </summary>
    public struct POINTL
    {
        public Int32 x;
        public Int32 y;
    }

    /// <summary>
    /// S_UsageMode is 0, so it cannot be tested with &amp;, because (value &amp; 0) is always 0.
    /// Compare it with == instead.
    /// </summary>
    public enum SensorType : int
    {
        S_UsageMode = 0x00,
        S_GSensor = 0x01,
        S_IODoorSensor = 0x02,
        S_LEGOEvent = 0x04,
        S_HallSensor = 0x08,
    }

    /// <summary>
    /// SensorMode is 0, so it cannot be tested with &amp; either.
    /// </summary>
    public enum SensorOption : int
    {
        SensorMode = 0x00,
        GSensor = 0x01,
        HallSensor = 0x02,
        ALSSensor = 0x08,
    }

    /// <summary>
    /// Consecutive values 0x10 to 0x13, not flags; compare whole values.
    /// </summary>
    public enum GSensorMode : int
    {
        Landscape = 0x10,
        Portait = 0x11,
        LandscapeFlipped = 0x12,
        PortaitFlipped = 0x13,
    }

    public enum HallSensorMode : int
    {
        LidOpen = 0,
        LidClose = 1,
    }

    /// <summary>
    /// Bit flags that can be combined, e.g. 0x20 | 0x01 = 0x21.
    /// </summary>
    public enum IODoorSensorMode : int
    {
        USB20Port = 0x01,
        USB30Port = 0x02,
        HDMI = 0x04,
        Thunderbolt = 0x08,
        OtherResistance = 0x10,
        DoorOpen = 0x20,
        DoorClose = 0x40,
        DoorOpenForCooling = 0x80,
    }

    public enum LEGOSensorMode : int
    {
        LEGODeviceUndock = 0x01,
        LEGODeviceDock = 0x02,
    }

    /// <summary>
    /// Automatic is 0, so a default-initialized PowerPlan reads as Automatic.
    /// </summary>
    public enum PowerPlan : int
    {
        Automatic = 0,
        HighPerformance = 1,
        PowerSaver = 2,
    }

    // Named Pipe command definition
    [StructLayout(LayoutKind.Sequential)]
    public struct NAMEDPIPE_COMMAND
    {
        /// <summary>
        /// Three Int32 fields in sequential layout make a 12-byte message. Field order is the byte
        /// order on the pipe, so do not reorder the fields.
        /// </summary>
        public Int32 Command;   // The command code (whether to set or get)
        public Int32 State;     // Command is the get state is false, command is the set state is true
        public Int32 Data;      // Parameter
    }

    // Key and value names sent after a NAMEDPIPE_COMMAND. Each string is marshalled as a fixed
    // run of Unicode characters, so the struct goes on the pipe as bytes just as the command does.
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct NAMEDPIPE_STRING
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string sKey;     // Registry key path under HKEY_LOCAL_MACHINE
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string sValue;   // Value name under that key
    }

    // Device information for a pipe command; no caller reads a member of it.
    public struct DEVICEINFO
    {
    }

    // Command code
    public enum SERVICE_COMMAND : int
    {
        /// <summary>
        /// Values are set by position, from 0 up to 39 (CMD_RESET_TASKSCHEDULE); CMD_WIFI_GET is 3.
        /// Both ends of the pipe must agree on these numbers, so append new commands at the end
        /// only.
        /// </summary>
        CMD_LAUNCHER = 0x00,
        CMD_SHOWOSD,
        CMD_AIRPLANEMODE,
        CMD_WIFI_GET,
        CMD_WIFI_SET,
        CMD_WIFI_EVENT,
        CMD_BT_GET,
        CMD_BT_SET,
        CMD_BT_EVENT,
        CMD_3G_GET,
        CMD_3G_SET,
        CMD_3G_EVENT,
        CMD_GPS_GET,
        CMD_GPS_SET,
        CMD_GPS_EVENT,
        CMD_NFC_GET,
        CMD_NFC_SET,
        CMD_NFC_EVENT,
        CMD_NETWORKSHARING_GET,
        CMD_NETWORKSHARING_SET,
        CMD_USBCHARGE_GET,
        CMD_USBCHARGE_SET,
        CMD_HOSTEDNETWORK_INFO_GET,
        CMD_HOSTEDNETWORK_INFO_SET,
        CMD_GET_DEVICEINFO,
        CMD_CLOSE,
        CMD_HOOKTABTIP,
        CMD_UNHOOKTABTIP,
        CMD_CHECKUPDATE,
        CMD_GETSENSORUSAGEMODE,
        CMD_SETNOTOAST,
        CMD_THEMES,
        CMD_SUNLIGHTREADING,
        CMD_SHORTCUTUPDATE,
        CMD_WMI_GETFUNCTION,
        CMD_WMI_SETFUNCTION,
        CMD_BLUELIGHT,
        CMD_HDD_SECURITY,
        CMD_SET_LM_REGISTRY,
        CMD_RESET_TASKSCHEDULE,
    }

    /// <summary>
    /// Explicit values 0 to 4.
    /// </summary>
    public enum NETWORKSHARING_PROVIDER : int
    {
        PROVIDER_PPPOE = 0,
        PROVIDER_LAN = 1,
        PROVIDER_WIFI = 2,
        PROVIDER_BT = 3,
        PROVIDER_3G = 4
    }
    /// <summary>
    /// Event Type
    /// </summary>
    public enum EVENT_TYPE : int
    {
        /// <summary>
        /// Implicit numbering from 0 to 14; DUST_CLEAN is 12. Inserting a member renumbers every
        /// member after it.
        /// </summary>
        WIRELESS_AIRPLANEMODE = 0,
        WIRELESS_WIFI,
        WIRELESS_BLUETOOTH,
        WIRELESS_3G,
        WIRELESS_HOSTEDNETWORK,
        WIRELESS_GPS,
        WIRELESS_NFC,
        DISPLAY_SETTING_CHANGED,
        TABTIP_STATECHANGE,
        DEVICE_CHANGED_NEW,
        DEVICE_CHANGED_REMOVE,
        THEME_CHANGED,
        DUST_CLEAN,
        UPDATE_RADIOBUTTON,
        MODE_CHANGED,
    }

    internal enum INETWORK_EVENT : int
    {
        EVENT_CONNECTIVITYCHANGED = 0,
        EVENT_NETWORKADDED = 1,
        EVENT_NETWORKDELETED = 2,
        EVENT_NETWORKCONNECTIVITYCHANGED = 3,
        EVENT_NETWORKPROPERTYCHANGED = 4,
        EVENT_NETWORKCONNECTIONCONNECTIVITYCHANGED = 5,
        EVENT_NETWORKCONNECTIONPROPERTYCHANGED = 6
    }

    /// <summary>
    /// The numbering follows the Windows NETCON_MEDIATYPE values, so casts from that API stay
    /// meaningful only while these numbers are kept.
    /// </summary>
    internal enum NETCON_MEDIATYPE : int
    {
        NCM_NONE = 0,
        NCM_DIRECT = 1,
        NCM_ISDN = 2,
        NCM_LAN = 3,
        NCM_PHONE = 4,
        NCM_TUNNEL = 5,
        NCM_PPPOE = 6,
        NCM_BRIDGE = 7,
        NCM_SHAREDACCESSHOST_LAN = 8,
        NCM_SHAREDACCESSHOST_RAS = 9
    }

    internal enum DISPLAY_SETTINGS : int
    {
        LANDSCAPE = 0,
        PORTRAIT = 1,
    }
}

/// <summary>
/// This type is in the global namespace and has the same name and values as
/// Library.SensorUsageMode. They are distinct types, so moving a value between them needs a cast
/// through int.
/// </summary>
internal enum SensorUsageMode : int
{
    SUM_Laptop = 0x01,
    SUM_NonDiscreteTablet = 0x02,
    SUM_DiscreteTablet = 0x04,
    SUM_Stand = 0x08,
    SUM_Tent = 0x10,
    SUM_Floating = 0x20,
    SUM_Viewing = 0x40,
}
