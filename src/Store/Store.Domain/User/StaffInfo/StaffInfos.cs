using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.User
{
    /// <summary>
    /// A staff member shown for a store. The account link is optional, and staff rows are
    /// soft-deleted.
    /// </summary>
    public class StaffInfos : Entity<Guid>, IMultiTenant, ISoftDelete
    {
        /// <summary>
        /// The constructor does not set this; StaffInfosManager copies it from the store.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>门店ID</summary>
        public Guid StoreId { get; internal set; }

        /// <summary>账号ID</summary>
        public Guid? UserId { get; set; }
        /// <summary>个人ID</summary>
        public Guid? PersonageId { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string? Name { get; set; }

        /// <summary>
        /// 职位
        /// </summary>
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string? Position { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string? Avatar { get; set; }

        /// <summary>
        /// 个人简介
        /// </summary>
        [MaxLength(500, ErrorMessage = "{0}长度不能超过{1}。")]
        public string? Synopsis { get; set; }

        /// <summary>
        /// 详细描述
        /// </summary>
        public string? Desctription { get; set; }

        /// <summary>排序</summary>
        public int Sort { get; set; }

        /// <summary>
        /// 是否展示
        /// </summary>
        public bool IsShow { get; set; }

        /// <summary>
        /// 是否已删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Used only by the ORM when loading rows.
        /// </summary>
        protected StaffInfos() { }

        /// <summary>
        /// 初始化员工
        /// </summary>
        /// <param name="id">主键</param>
        /// <param name="storeId">关联门店Id</param>
        /// <param name="userId">账号Id</param>
        /// <param name="personageId">关联个人Id</param>
        /// <param name="name">名称</param>
        /// <param name="position">职位</param>
        /// <param name="avatar">头像</param>
        /// <param name="synopsis">个人简介</param>
        /// <param name="desctription">详细描述</param>
        /// <param name="sort">排序</param>
        /// <param name="isShow">是否展示</param>
        public StaffInfos(Guid id, Guid storeId, Guid? userId, Guid? personageId, string name, string position, string avatar, string synopsis, string desctription, int sort, bool isShow) : base(id)
        {
            // StoreId has an internal setter, so only this assembly can move staff between stores.
            // The constructor stores every argument without validation.
            StoreId = storeId;
            UserId = userId;
            PersonageId = personageId;
            Name = name;
            Position = position;
            Avatar = avatar;
            Synopsis = synopsis;
            Desctription = desctription;
            Sort = sort;
            // IsShow and Sort are stored as given; nothing here limits the range of Sort.
            IsShow = isShow;
        }
    }
}
