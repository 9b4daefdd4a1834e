/*
 * Codes that record where a movement came from, grouped under banner comments by source family.
 * Explicit values keep each number fixed even if members are reordered.
 */
namespace time.track.utils.Enums
{
    /// <summary>
    /// Android, iOS and desktop share one offset from their base values 10, 20 and 27: +0 plain, +1
    /// offline, +2 manual, +3 manual offline, +4 biometric, +5 biometric offline, +6 automatic. For
    /// example, DesktopBiometric = 27 + 4 = 31.
    /// </summary>
    public enum MovementSource
    {
        //--------------------
        //ZKTeco
        Device = 0,


        //--------------------
        // Terminal - Till
        Portal = 1,


        PortalManual = 2,


        //--------------------
        // Automatic
        AutomaticInOut = 3,

        AutomaticExit = 4,

        

        //--------------------
        //Android
        MobileAndroid = 10,

        MobileAndroidOffline = 11,

        MobileAndroidManual = 12,

        MobileAndroidManualOffline = 13,

        MobileAndroidBiometric = 14,

        MobileAndroidBiometricOffline = 15,

        MobileAndroidAutomatic = 16,


        //--------------------
        //IPhone
        MobileIOs = 20,

        MobileIOsOffline = 21,

        MobileIOsManual = 22,

        MobileIOsManualOffline = 23,

        MobileIOsBiometric = 24,

        MobileIOsBiometricOffline = 25,

        MobileIOsAutomatic = 26,


        //-------------------
        //Desktop
        Desktop = 27,

        DesktopOffline = 28,

        DesktopManual = 29,

        DesktopManualOffline = 30,

        DesktopBiometric = 31,

        DesktopBiometricOffline = 32,

        DesktopAutomatic = 33
    }
}
