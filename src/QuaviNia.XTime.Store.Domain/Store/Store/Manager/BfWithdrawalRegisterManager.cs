/*
 * Creates, reads and updates store withdrawal register records through the injected repository,
 * holding no state of its own. CreateAsync builds the entity from caller-supplied values, the id
 * included, and inserts it. GetAsync finds one record by id. UpdateAsync overwrites a fixed subset
 * of fields on an entity the caller already holds, such as one returned by GetAsync, and saves it.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Store.Enum.Store;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;
public class BfWithdrawalRegisterManager : DomainService
{
    private readonly IBfWithdrawalRegisterRepository _bfWithdrawalRegisterRepository;
    public BfWithdrawalRegisterManager(IBfWithdrawalRegisterRepository bfWithdrawalRegisterRepository)
    {
        _bfWithdrawalRegisterRepository = bfWithdrawalRegisterRepository;
    }
    /// <summary>
    /// 创建门店提现备案
    /// </summary>
    public async Task<BfWithdrawalRegister> CreateAsync(Guid id, Guid storeId, string contractNo, decimal dealAmount,
        string feeMemberId, string transSerialNo, string orderId, decimal transMoney, decimal transFee, decimal transferTotalAmount,
        string transNo, string transRemark, BfWithdrawalStatus status)
    {
        var item = new BfWithdrawalRegister(
            id, storeId, contractNo, dealAmount, feeMemberId, transSerialNo, orderId, transMoney, transFee, transferTotalAmount, transNo, transRemark, status);
        return await _bfWithdrawalRegisterRepository.InsertAsync(item).ConfigureAwait(false);
    }

    public async Task<BfWithdrawalRegister> GetAsync(Guid id)
    {
        // FindAsync yields null when no record has this id, so callers must check the result
        // before passing it to UpdateAsync.
        return await _bfWithdrawalRegisterRepository.FindAsync(s => s.Id == id).ConfigureAwait(false);
    }

    public async Task<BfWithdrawalRegister> UpdateAsync(BfWithdrawalRegister bfWithdrawalRegister, 
        string orderId, decimal transMoney, decimal transFee, decimal transferTotalAmount, string transRemark,BfWithdrawalStatus status)
    {
        // A null entity fails here with NullReferenceException. The id, store, contract, deal
        // amount, fee member and serial and trans numbers keep their current values.
        bfWithdrawalRegister.OrderId = orderId;
        bfWithdrawalRegister.TransMoney = transMoney;
        bfWithdrawalRegister.TransFee = transFee;
        bfWithdrawalRegister.TransferTotalAmount = transferTotalAmount;
        bfWithdrawalRegister.TransRemark = transRemark;
        bfWithdrawalRegister.Status = status;
        return await _bfWithdrawalRegisterRepository.UpdateAsync(bfWithdrawalRegister).ConfigureAwait(false);
    }
}
