using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 备付金账户开户仓储
    /// </summary>
    public interface IStoreBfAccountRegisterRepository : IRepository<BfAccountRegister, Guid>
    {
    }
}
