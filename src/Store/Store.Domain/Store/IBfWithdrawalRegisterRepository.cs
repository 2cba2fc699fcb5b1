using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 备付金提现仓储
    /// </summary>
    public interface IBfWithdrawalRegisterRepository : IRepository<BfWithdrawalRegister, Guid>
    {
    }
}
