/*
 * Member kinds with implicit values: Vehicle is 0, Visitor is 1.
 */
namespace Zalvotia.Ics.AccessControl.Enum
{
    /// <summary>
    /// 类型：0.车辆;1.访客;
    /// </summary>
    public enum AccessControlMemberType : byte
    {
        Vehicle,

        Visitor
    }
}
