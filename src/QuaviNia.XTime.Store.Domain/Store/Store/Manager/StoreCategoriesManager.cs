/*
 * Builds a StoreCategories link from a tenant, store and category and returns it unsaved. Nothing
 * is written to the repository, so the caller must persist it.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Module;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;
public class StoreCategoriesManager : DomainService
{
    private readonly ICategoriesRepository _categoriesRepository;
    public StoreCategoriesManager(ICategoriesRepository categoriesRepository)
    {
        _categoriesRepository = categoriesRepository;
    }
    public async Task<StoreCategories> CreateAsync(Guid? tenantId, Guid storeId, Guid categoryId)
    {
        return new StoreCategories(tenantId, storeId, categoryId);

    }
}
