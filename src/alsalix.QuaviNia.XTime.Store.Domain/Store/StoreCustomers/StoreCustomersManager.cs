/*
 * Finds or creates the customer record that links a user to a store, keeps customer numbers unique
 * within each store, and reads such records back by user. CreateAsync returns any existing match
 * for the user and store as it is. Otherwise it fills a new record through SetStoreID,
 * SetCustomerNo and SetCustomerName and then inserts it. UpdateAsync requires an existing match
 * and changes only the number and the name. SetCustomerNo checks for duplicates only within the
 * record's StoreId, so the store must be set on the record before the number is.
 */
using QuaviNia.XTime.Site.Exceptions;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Repositories;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;

public class StoreCustomersManager
    : DomainService
{
    private readonly IStoreCustomersRepository _storeCustomersRepository;
    private readonly IStoresRepository _storesRepository;

    public StoreCustomersManager(IStoreCustomersRepository storeCustomersRepository, IStoresRepository storesRepository)
    {
        _storeCustomersRepository = storeCustomersRepository;
        _storesRepository= storesRepository;
    }

    public async Task<Customers> CreateAsync(
        Guid userId,
        Guid storeId,
        string customerName,
        string customerNo)
    {
        // If a record for this user and store already exists, it is returned as stored and the
        // name and number passed in are ignored.
        var storeCustomers = (await this._storeCustomersRepository
            .GetListAsync(x => x.UserId == userId && x.StoreId == storeId)
            .ConfigureAwait(false))
            .FirstOrDefault();
        if(storeCustomers != null) { return storeCustomers; }
        // The record starts with empty ids and strings, which the three calls below fill in. They
        // must run in this order because the number check reads the StoreId that SetStoreID sets.
        storeCustomers = new Customers(
            Guid.Empty,
            Guid.Empty,
            "", "");

        await SetStoreID(storeCustomers, storeId, userId).ConfigureAwait(false);

        await SetCustomerNo(storeCustomers, customerNo).ConfigureAwait(false);

        storeCustomers.SetCustomerName(customerName);

        return await _storeCustomersRepository.InsertAsync(storeCustomers).ConfigureAwait(false);
    }

    public async Task<Customers> UpdateAsync(
        Guid userId,
        Guid storeId,
        string customerName,
        string customerNo)
    {
        var storeCustomers = (await this._storeCustomersRepository
            .GetListAsync(x => x.UserId == userId && x.StoreId == storeId)
            .ConfigureAwait(false))
            .FirstOrDefault();
        // UpdateAsync never changes UserId or StoreId, and it fails rather than creating a record
        // when the pair is missing.
        if (storeCustomers == null) { throw new DataNotExistsErrorException(nameof(storeCustomers)); }

        await SetCustomerNo(storeCustomers, customerNo).ConfigureAwait(false);

        storeCustomers.SetCustomerName(customerName);

        return await _storeCustomersRepository.UpdateAsync(storeCustomers).ConfigureAwait(false);
    }

    private async Task SetStoreID(
        [Required(ErrorMessage = "{0}不能为空。")] Customers storeCustomers,
        [Required(ErrorMessage = "{0}不能为空。")] Guid storeId,
        [Required(ErrorMessage = "{0}不能为空。")] Guid userId)
    {
        // Both ids must be non-empty, otherwise a BusinessException names the bad parameter.
        if (storeId == Guid.Empty) { throw new BusinessException("{0}参数错误", nameof(storeId)); }
        if (userId == Guid.Empty) { throw new BusinessException("{0}参数错误", nameof(userId)); }

        // The store lookup and the duplicate check run only while the record has no user yet.
        // StoreId is assigned only in this branch, while UserId is set in every case.
        if (storeCustomers.UserId == Guid.Empty)
        {
            var store = (await this._storesRepository
                .GetListAsync(x => x.Id == storeId)
                .ConfigureAwait(false))
                .FirstOrDefault();
            if (store == null) { throw new DataNotExistsErrorException(nameof(store)); }

            var storeCustomersCheck = await this._storeCustomersRepository.FirstOrDefaultAsync(x => x.UserId == userId && x.StoreId == storeId).ConfigureAwait(false);
            if (storeCustomersCheck != null) { throw new DataAlreadyExistsErrorException(nameof(storeCustomers)); }
            storeCustomers.StoreId = store.Id;
        }
        storeCustomers.UserId = userId;
    }

    public async Task SetCustomerNo(
        [Required(ErrorMessage = "{0}不能为空。")] Customers storeCustomers,
        [Required(ErrorMessage = "{0}不能为空。")]
        [MaxLength(50, ErrorMessage = "{0}长度不能超过{1}。")]
        [MinLength(3, ErrorMessage = "{0}长度不能小于{1}。")] string customerNo)
    {
        // The number is matched trimmed and only within the record's store, so customerNo must not
        // be null, and " A01 " collides with "A01".
        var storeCustomer = await this._storeCustomersRepository.FirstOrDefaultAsync(x => x.CustomerNo == customerNo.Trim() && x.StoreId == storeCustomers.StoreId).ConfigureAwait(false);
        // A record with no number yet conflicts with any match. A record that already has a number
        // conflicts only with a match owned by another user, so saving the user's current number
        // again passes.
        if (string.IsNullOrEmpty(storeCustomers.CustomerNo))
        {
            if (storeCustomer != null) { throw new DataAlreadyExistsErrorException(customerNo); }
        }
        else
        {
            if (storeCustomer != null && storeCustomer.UserId != storeCustomers.UserId)
            {
                throw new DataAlreadyExistsErrorException(customerNo);
            }
        }
        storeCustomers.CustomerNo = customerNo.Trim();
    }

    /// <summary>
    /// Returns the first record for the user across all stores, or null when there is none.
    /// </summary>
    public async Task<Customers> GetAsync(Guid userId)
    {
        return await this._storeCustomersRepository.FirstOrDefaultAsync(x => x.UserId == userId).ConfigureAwait(false);
    }

    public async Task<Customers> GetAsync(Guid? userId, Guid storeId)
    {
        return await this._storeCustomersRepository.FirstOrDefaultAsync(x => x.UserId == userId && x.StoreId == storeId).ConfigureAwait(false);
    }


}
