using System;
using Zalvotia.Ics.AccessControl.Enum;

namespace Zalvotia.Ics.AccessControl.Records.Etos
{
    /// <summary>
    /// Event payload for one pass through an entrance; carries display names so handlers need no
    /// lookups.
    /// </summary>
    public class AccessRecordEto
    {
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 租户ID
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 出入口ID
        /// </summary>
        public Guid ClientId { get; set; }

        /// <summary>
        /// 出入口编号
        /// </summary>
        public string ClientNo { get; set; }

        /// <summary>
        /// 通行人类型：0无;1人;2车;
        /// </summary>
        public AccessControlBrushTypeEnum BrushType { get; set; }

        /// <summary>
        /// 通行人员/车辆编号
        /// </summary>
        public string BrushNo { get; set; }

        /// <summary>
        /// 通行时间
        /// </summary>
        public DateTime ClientTime { get; set; }

        /// <summary>
        /// 进出方向：1进;2出;
        /// </summary>
        public int Direction { get; set; }

        /// <summary>
        /// 抓拍照片
        /// </summary>
        public string PicUrl { get; set; }

        /// <summary>
        /// 通行人姓名/车牌
        /// </summary>
        public string ClientName { get; set; }

        /// <summary>
        /// 0-无
        /// 1:入
        /// 2:出
        /// </summary>
        public AccessControlDirectionEnum ClientDirection { get; set; }

        /// <summary>
        /// 人员姓名
        /// </summary>
        public string EmployeeName { get; set; }

        /// <summary>
        /// 人员类型
        /// </summary>
        public string EmployeeTypeName { get; set; }

        /// <summary>
        /// 通行人部门
        /// </summary>
        public string DepartmentName { get; set; }

        /// <summary>
        /// 通行人电话
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// 通行区域
        /// </summary>
        public string AreaName { get; set; }
    }
}
