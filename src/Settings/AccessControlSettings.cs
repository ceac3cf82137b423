/*
 * Setting names that control whether access records show temperature and health. Each name is
 * built on GroupName, so TemperatureVisible becomes "Ics.AccessControl.TemperatureVisible".
 */
namespace Zalvotia.Ics.AccessControl.Settings
{
    public static class AccessControlSettings
    {
        public const string GroupName = "Ics.AccessControl";

        /// <summary>
        /// 通行记录管理-温度是否展示
        /// </summary>
        public const string TemperatureVisible = GroupName + ".TemperatureVisible";

        /// <summary>
        /// 通行记录管理-健康是否展示
        /// </summary>
        public const string HealthVisible = GroupName + ".HealthVisible";
    }
}
