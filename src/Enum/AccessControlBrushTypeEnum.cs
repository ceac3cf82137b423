/*
 * Kinds of subject passing an entrance: none, person or vehicle.
 */
namespace Zalvotia.Ics.AccessControl.Enum
{
    /// <summary>
    /// 进出主体类型：0无;1人;2车;
    /// </summary>
    public enum AccessControlBrushTypeEnum
    {
        NONE = 0,

        PERSON = 1,

        VEHICLE = 2
    }
}
