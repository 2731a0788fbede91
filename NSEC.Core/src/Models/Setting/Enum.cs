using System.Xml.Serialization;

namespace NSEC.Core.Models.Setting
{
    public enum Rtsquality
    {
        /// <summary>
        /// Enum value is used as a number, 80.
        /// </summary>
        HIGH = 80
    }

    /// <summary>
    /// Lower member values sit next to faster names: HIGHEST is 10, LOWEST 3000.
    /// </summary>
    public enum Rtsspeed
    {
        HIGHEST = 10,
        HIGH = 100,
        NORMAL = 1000,
        LOW = 2000,
        LOWEST = 3000
    }

    public enum RtsImageTurbo
    {
        Off,
        On
        
    }

    public enum RtsType
    {
        SelfAdaption,
        Original
    }

    public enum RTSSettingType
    {
        Setting,
        RTSSingle
    }
}
