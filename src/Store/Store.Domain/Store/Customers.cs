/*
 * Represents a user as a customer of one store, identified by the UserId and StoreId pair, with a
 * name, a customer number and a soft-delete flag. The public constructor fixes the identity.
 * Afterwards only the name can be changed from outside the assembly, through SetCustomerName,
 * which returns the instance so calls can be chained.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 客户
    /// </summary>
    public class Customers : Entity, IMultiTenant, ISoftDelete
    {

        public Guid? TenantId { get; set; }

        /// <summary>账号ID</summary>
        public Guid UserId { get; internal set; }

        /// <summary>门店ID</summary>
        public Guid StoreId { get; internal set; }

        /// <summary>客户名称</summary>
        [MaxLength(200, ErrorMessage = "{0}长度不能超过{1}。")]
        public string CustomerName { get; internal set; }

        /// <summary>客户编号</summary>
        [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
        public string CustomerNo { get; internal set; }

        /// <summary>
        /// 是否已经删除
        /// </summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// A user registered with two stores yields two customer records, one per pair.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { this.UserId, this.StoreId };
        }

        /// <summary>
        /// 创建日期
        /// </summary>
        public DateTime CreateDate { get; set; } = DateTime.Now;

        protected Customers() { }

        /// <summary>
        /// TenantId is not set here. CreateDate takes the local server time from its property
        /// initializer when the object is constructed.
        /// </summary>
        public Customers(Guid userId, Guid storeId, string customerName, string customerNo)
        {
            UserId = userId;
            StoreId = storeId;
            CustomerName = customerName;
            CustomerNo = customerNo;
        }


        //设置客户姓名
        public Customers SetCustomerName(string customerName)
        {
            CustomerName = customerName;
            return this;
        }
    }
}
