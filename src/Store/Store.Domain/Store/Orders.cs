/*
 * Links an order to a store for a tenant and supports soft delete. GetKeys returns the StoreId and
 * OrderId pair as its identity. Creation is internal, but SetStoreId and SetOrderId are public and
 * return the instance for chaining, so either half of the key can be changed after creation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 订单
    /// </summary>
    public class Orders : Entity, IMultiTenant, ISoftDelete
    {
        public Guid? TenantId { get; set; }
        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; internal set; }

        /// <summary>
        /// 订单ID
        /// </summary>
        public Guid OrderId { get; internal set; }

        /// <summary>
        /// 是否删除
        /// </summary>
        public bool IsDeleted { get; set; }

        public override object[] GetKeys()
        {
            return new object[] { this.StoreId, this.OrderId };
        }

        protected Orders() { }

        internal Orders(Guid storeId, Guid orderId)
        {
            StoreId = storeId;
            OrderId = orderId;
        }

        /// <summary>
        /// 设置门店ID
        /// </summary>
        /// <param name="storeId"></param>
        /// <returns></returns>
        public Orders SetStoreId(Guid storeId)
        {
            // Changing StoreId changes the key returned by GetKeys, so the object then stands for
            // a different store-order pair.
            StoreId = storeId;
            return this;
        }

        /// <summary>
        /// 设置订单ID
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public Orders SetOrderId(Guid orderId)
        {
            OrderId = orderId;
            return this;
        }
    }
}
