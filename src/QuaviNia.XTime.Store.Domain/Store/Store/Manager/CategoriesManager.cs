/*
 * Builds a Categories entity for a tenant, store and category with a content quantity, and returns
 * it without saving it.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.Module;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Domain.Services;

namespace QuaviNia.XTime.Store.Store.Manager;
public class CategoriesManager : DomainService
{
    private readonly ICategoriesRepository _categoriesRepository;
    public CategoriesManager(ICategoriesRepository categoriesRepository)
    {
        _categoriesRepository = categoriesRepository;
    }
    public async Task<Categories> CreateAsync(Guid? tenantId, Guid storeId, Guid categoryId, int contentQuantity)
    {
        // No repository call is made here, so the caller must persist the returned entity.
        return new Categories(tenantId, storeId, categoryId, contentQuantity);

    }
}
