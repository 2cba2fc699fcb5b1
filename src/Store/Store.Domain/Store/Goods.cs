/*
 * Links a goods item to a store for a tenant, with a per-store configuration string for its SPU
 * settings, and supports soft delete. GetKeys returns the StoreId and GoodsId pair, so that pair
 * is the record's identity.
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
    /// 商品
    /// </summary>
    public class Goods : Entity, IMultiTenant, ISoftDelete
    {

        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public Guid GoodsId { get; set; }

        /// <summary>
        /// 商品SPU配置
        /// </summary>
        public string Config { get; set; }

        /// <summary>
        /// 软删除
        /// </summary>
        public bool IsDeleted { get; set; }

        public override object[] GetKeys()
        {
            return new object[] { this.StoreId, this.GoodsId };
        }

        protected Goods() { }

        /// <summary>
        /// 保存门店商品
        /// </summary>
        /// <param name="storeId"></param>
        /// <param name="goodsId"></param>
        public Goods(Guid storeId,Guid goodsId,string config)
        {
            // TenantId is not assigned by this constructor. The config string is stored as given,
            // with no parsing or length check.
            StoreId = storeId;
            GoodsId = goodsId;
            Config = config;
        }
    }
}
