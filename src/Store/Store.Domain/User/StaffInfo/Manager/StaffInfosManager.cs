/*
 * Builds and updates staff records for a store as a domain service. CreateAsync starts from a
 * blank StaffInfos with an empty Id. Both CreateAsync and UpdateAsync first pass the entity
 * through SetStoreID, which checks that the store exists, copies the store's tenant and Id onto
 * the staff record, and links the account only when that user belongs to the store. The remaining
 * fields are then overwritten from the arguments. Neither method saves anything; the caller must
 * persist the returned entity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.Site.Exceptions;
using QuaviNia.XTime.Store.Store;

namespace QuaviNia.XTime.Store.User.Manager
{
    /// <summary>
    /// 员工管理领域服务
    /// </summary>
    public class StaffInfosManager : DomainService
    {
        private readonly IStoresRepository _storesRepository;
        private readonly IStoreUsersRepository _storeUsersRepository;

        /// <summary>
        /// 员工管理领域服务
        /// </summary>
        /// <param name="storesRepository"></param>
        /// <param name="storeUsersRepository"></param>
        public StaffInfosManager(IStoresRepository storesRepository, IStoreUsersRepository storeUsersRepository)
        {
            _storesRepository = storesRepository;
            _storeUsersRepository = storeUsersRepository;
        }

        /// <summary>
        /// 创建员工
        /// </summary>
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
        /// <returns></returns>
        public async Task<StaffInfos> CreateAsync(Guid storeId, Guid? userId, Guid? personageId, string name, string position, string avatar, string? synopsis, string? desctription, int sort, bool isShow)
        {
            // Placeholder values only: the Id is Guid.Empty, the store, tenant and account are
            // filled in by SetStoreID, and the text fields, sort and visibility are overwritten
            // below. Only personageId is taken from the arguments at this point.
            var staffInfos = new StaffInfos(Guid.Empty, Guid.Empty, null, personageId, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 0, false);
            // Awaited before any other field is set, so an unknown store throws before the entity
            // is filled in.
            await SetStoreID(staffInfos, storeId, userId);

            staffInfos.Name = name;
            staffInfos.Position = position;
            staffInfos.Avatar = avatar;
            staffInfos.Synopsis = synopsis;
            staffInfos.Desctription = desctription;
            staffInfos.Sort = sort;
            staffInfos.IsShow = isShow;

            return staffInfos;
        }

        /// <summary>
        /// 更新员工
        /// </summary>
        /// <param name="staffInfos">员工实体类</param>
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
        /// <returns></returns>
        public async Task<StaffInfos> UpdateAsync([Required(ErrorMessage = "{0}不能为空。")] StaffInfos staffInfos, Guid storeId, Guid? userId, Guid? personageId, string name, string position, string avatar, string? synopsis, string? desctription, int sort, bool isShow)
        {
            // Throws ArgumentNullException for a null entity before any repository lookup runs.
            Check.NotNull(staffInfos, nameof(staffInfos));

            await SetStoreID(staffInfos, storeId, userId);
            staffInfos.PersonageId = personageId;
            staffInfos.Name = name;
            staffInfos.Position = position;
            staffInfos.Avatar = avatar;
            staffInfos.Synopsis = synopsis;
            staffInfos.Desctription = desctription;
            staffInfos.Sort = sort;
            staffInfos.IsShow = isShow;

            return staffInfos;
        }

        private async Task SetStoreID([Required(ErrorMessage = "{0}不能为空。")] StaffInfos staffInfos, [Required(ErrorMessage = "{0}不能为空。")] Guid storeId, Guid? userId)
        {
            // Guid.Empty is rejected before querying, with the same exception as a missing store,
            // so callers see one error for both cases.
            if (storeId == Guid.Empty)
            {
                throw new DataNotExistsErrorException("StoreId");
            }

            var store = await _storesRepository.FirstOrDefaultAsync(x => x.Id == storeId);
            if (store == null)
            {
                throw new DataNotExistsErrorException("StoreId");
            }

            // The tenant comes from the store rather than from the current tenant context, so the
            // staff record carries its store's tenant.
            staffInfos.TenantId = store.TenantId;
            staffInfos.StoreId = store.Id;

            if (userId != null)
            {
                // The account is kept only if that user is a member of this store. For example, a
                // userId registered only with another store finds no row, storeUser is null, and
                // UserId becomes null without an error.
                var storeUser = await _storeUsersRepository.FirstOrDefaultAsync(x => x.UserId == userId && x.StoreId == store.Id);
                staffInfos.UserId = storeUser?.UserId;
            }
            else
            {
                // A null userId clears any existing link, so an update without a user detaches the
                // account from the staff record.
                staffInfos.UserId = null;
            }
        }
    }
}
