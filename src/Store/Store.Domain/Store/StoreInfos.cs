/*
 * Keeps the descriptive text for one store: a main description plus ten numbered description
 * slots, tenant-scoped and soft-deletable. GetKeys returns StoreId alone, so the store ID
 * identifies the record. Setters are internal, so code outside this assembly changes the text only
 * through the SetDescription methods. Each of those methods assigns one slot and returns the same
 * instance for chaining, and the constructor routes every value through them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp;
using Volo.Abp.Domain.Entities;
using Volo.Abp.MultiTenancy;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店信息
    /// </summary>
    public class StoreInfos : Entity, IMultiTenant, ISoftDelete
    {

        /// <summary>
        /// Public and set by the constructor, unlike StoreId and the description slots, which are
        /// internal.
        /// </summary>
        public Guid? TenantId { get; set; }

        /// <summary>
        /// 门店ID
        /// </summary>
        public Guid StoreId { get; internal set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string Description { get; internal set; }

        /// <summary>
        /// 描述1
        /// </summary>
        public string Description1{ get; internal set; }

        /// <summary>
        /// 描述2
        /// </summary>
        public string Description2{ get; internal set; }

        /// <summary>
        /// 描述3
        /// </summary>
        public string Description3{ get; internal set; }

        /// <summary>
        /// 描述4
        /// </summary>
        public string Description4{ get; internal set; }

        /// <summary>
        /// 描述5
        /// </summary>
        public string Description5{ get; internal set; }

        /// <summary>
        /// 描述6
        /// </summary>
        public string Description6{ get; internal set; }

        /// <summary>
        /// 描述7
        /// </summary>
        public string Description7{ get; internal set; }

        /// <summary>
        /// 描述8
        /// </summary>
        public string Description8{ get; internal set; }

        /// <summary>
        /// 描述9
        /// </summary>
        public string Description9{ get; internal set; }

        /// <summary>
        /// 描述10
        /// </summary>
        public string Description10{ get; internal set; }

        /// <summary>是否已经删除</summary>
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Single-part key: the store ID alone identifies this record, with no separate info ID.
        /// </summary>
        public override object[] GetKeys()
        {
            return new object[] { this.StoreId };
        }

        protected StoreInfos() { }

        public StoreInfos(Guid? tenantId,Guid storeId,string description,string description1,string description2, string description3, string description4, string description5, string description6, string description7, string description8, string description9, string description10)
        {
            TenantId = tenantId;
            StoreId = storeId;
            // Arguments map by position to slots: description goes to Description, description1 to
            // Description1, and so on up to description10. Swapping two arguments therefore swaps
            // their slots with no error.
            SetDescription(description);
            SetDescription1(description1);
            SetDescription2(description2);
            SetDescription3(description3);
            SetDescription4(description4);
            SetDescription5(description5);
            SetDescription6(description6);
            SetDescription7(description7);
            SetDescription8(description8);
            SetDescription9(description9);
            SetDescription10(description10);
        }

        //设置描述
        public StoreInfos SetDescription(string description)
        {
            // No trimming, length limit or null check is applied; the value, even null or empty,
            // replaces the slot as is.
            Description = description;
            return this;
        }

        //设置描述1
        public StoreInfos SetDescription1(string description)
        {
            // Every numbered setter names its parameter description, so only the method name shows
            // which slot is written.
            Description1 = description;
            return this;
        }

        //设置描述2
        public StoreInfos SetDescription2(string description)
        {
            Description2 = description;
            return this;
        }

        //设置描述3
        public StoreInfos SetDescription3(string description)
        {
            Description3 = description;
            return this;
        }

        //设置描述4
        public StoreInfos SetDescription4(string description)
        {
            Description4 = description;
            return this;
        }

        //设置描述5
        public StoreInfos SetDescription5(string description)
        {
            Description5 = description;
            return this;
        }

        //设置描述6
        public StoreInfos SetDescription6(string description)
        {
            Description6 = description;
            return this;
        }

        //设置描述7
        public StoreInfos SetDescription7(string description)
        {
            Description7 = description;
            return this;
        }

        //设置描述8
        public StoreInfos SetDescription8(string description)
        {
            Description8 = description;
            return this;
        }

        //设置描述9
        public StoreInfos SetDescription9(string description)
        {
            Description9 = description;
            return this;
        }

        //设置描述10
        public StoreInfos SetDescription10(string description)
        {
            // Returns this, so calls such as SetDescription9(a).SetDescription10(b) update one
            // instance in a single chain.
            Description10 = description;
            return this;
        }
    }
}
