namespace Zalvotia.Ics.AccessControl.Enum
{
    /// <summary>
    /// 0-无;1:入;2:出;
    /// </summary>
    public enum AccessControlDirectionEnum : byte
    {
        /// <summary>
        /// Zero is the default, so an unset direction reads as NONE rather than IN.
        /// </summary>
        NONE = 0,
        /// <summary>
        /// 进入
        /// </summary>
        IN = 1,

        /// <summary>
        /// 离开
        /// </summary>
        OUT = 2,
    }
}
