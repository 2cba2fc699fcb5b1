using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Store
{
    /// <summary>
    /// 门店分类仓储
    /// </summary>
    public interface ICategoriesRepository : IRepository<Categories>
    {
    }
}
