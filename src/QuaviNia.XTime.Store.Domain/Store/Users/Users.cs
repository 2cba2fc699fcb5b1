/*
 * Defines a store staff member linked to a user, channel and store, and optionally tied to a
 * personage id. It is keyed by the user and store pair and carries a soft-delete flag and a tenant
 * id. It is built only through the internal constructor, which records the local creation time and
 * validates the status.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using QuaviNia.XTime.Enum;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Data;
using Volo.Abp.Domain.Entities.Auditing;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;
using Volo.Abp;

namespace QuaviNia.XTime.Store.Store;

/// <summary>
/// Unlike Stores this is a plain Entity, so it has no audit fields. ISoftDelete lets ABP hide rows
/// whose IsDeleted is true.
/// </summary>
public class Users : Entity, IMultiTenant ,ISoftDelete
{
    //
    // 摘要:
    //     Tenant Id of the entity.
    public Guid? TenantId { get; internal set; }

    public Guid UserId { get;internal set; }

    public Guid ChannelId { get; internal set; }
    public Guid StoreId { get; internal set; }
    /// <summary>
    /// 员工姓名
    /// </summary>
    [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
    public string StaffName { get;private set; }

    /// <summary>
    /// 员工工号
    /// </summary>
    [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
    public string StaffNo { get;internal set; }

    /// <summary>
    /// 员工手机号码
    /// </summary>
    [MaxLength(100, ErrorMessage = "{0}长度不能超过{1}。")]
    public string StaffPhone { get;private set; }

    /// <summary>
    /// Uses local server time, not UTC. The constructor assigns it again, so the stored value is
    /// the construction time.
    /// </summary>
    public DateTime CreateDate { get; internal set; } = DateTime.Now;

    /// <summary>
    /// 状态
    /// </summary>
    public StoreUserStauts Status { get;private set; }

    /// <summary>
    /// 打卡系统会员
    /// </summary>
    public Guid? PersonageId { get;private set; }

    public bool IsDeleted { get; set ; }

    /// <summary>
    /// Composite key, so the same user can be staff at several stores but appears only once per
    /// store.
    /// </summary>
    public override object[] GetKeys()
    {
        return new object[] { UserId, StoreId };
    }
    protected Users()
    {

    }
    /// <summary>
    /// TenantId is not a parameter and stays null here, and IsDeleted starts false.
    /// </summary>
    internal Users(Guid userId, Guid channelId, Guid storeId, string staffName, string staffNo, string staffPhone, StoreUserStauts status
        ,Guid? personageId)
    {
        UserId = userId;
        ChannelId = channelId;
        StoreId = storeId;
        SetStaffName(staffName);
        StaffNo = staffNo;
        SetStaffPhone(staffPhone);
        SetStatus(status);
        CreateDate = DateTime.Now;
        SetPersonageId(personageId);
    }
    /// <summary>
    /// 姓名更新
    /// </summary>
    /// <param name="staffName">员工姓名</param>
    public Users SetStaffName(string staffName)
    {
        // Stored with no null or blank check, unlike Stores.SetName.
        StaffName = staffName;
        return this;
    }

    /// <summary>
    /// 手机号更新
    /// </summary>
    public Users SetStaffPhone(string staffPhone)
    {
        StaffPhone = staffPhone;
        return this;
    }

    /// <summary>
    /// 状态
    /// </summary>
    public Users SetStatus(StoreUserStauts status)
    {
        // Undefined StoreUserStauts values throw ArgumentException.
        if (!System.Enum.IsDefined(typeof(StoreUserStauts), status))
        {
            throw new ArgumentException("{0}参数错误", nameof(status));
        }
        Status = status;
        return this;
    }
    public Users SetPersonageId(Guid? personageId)
    {
        PersonageId = personageId;
        return this;
    }
}
