/*
 * Binds each Store and Appointment entity to its repository interface, while storage, lookup and
 * soft-delete filtering all come from InMemoryRepository, which keeps the entities in a list for
 * as long as the application runs. Each class passes the DataFilter it receives to that base, so
 * whether soft-deleted rows appear depends on the filter's state at query time. When the host
 * scans this assembly, every class here implements IRepository<> and so becomes one instance per
 * application under the class and each interface, so all callers of an interface reach the same
 * list.
 */
using System;
using QuaviNia.XTime.Store.Appointment;
using QuaviNia.XTime.Store.Store;
using Volo.Abp.Data;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.MemoryDb
{
    /// <summary>
    /// Classes given a Guid key also implement the keyed IRepository&lt;TEntity, Guid&gt;; those
    /// with one type argument, as on the next line, implement only IRepository&lt;TEntity&gt;.
    /// </summary>
    public class StoresRepository(DataFilter dataFilter) : InMemoryRepository<Stores, Guid>(dataFilter), IStoresRepository;

    public class StoreUsersRepository(DataFilter dataFilter) : InMemoryRepository<Users>(dataFilter), IStoreUsersRepository;

    public class StoreCustomersRepository(DataFilter dataFilter) : InMemoryRepository<Customers>(dataFilter), IStoreCustomersRepository;

    public class StoreOrdersRepository(DataFilter dataFilter) : InMemoryRepository<Orders>(dataFilter), IStoreOrdersRepository;

    public class StorePaymentChannelsRepository(DataFilter dataFilter) : InMemoryRepository<PaymentChannels, Guid>(dataFilter), IStorePaymentChannelsRepository;

    public class StoreBfAccountRegisterRepository(DataFilter dataFilter) : InMemoryRepository<BfAccountRegister, Guid>(dataFilter), IStoreBfAccountRegisterRepository;

    public class BfWithdrawalRegisterRepository(DataFilter dataFilter) : InMemoryRepository<BfWithdrawalRegister, Guid>(dataFilter), IBfWithdrawalRegisterRepository;

    public class CategoriesRepository(DataFilter dataFilter) : InMemoryRepository<Categories>(dataFilter), ICategoriesRepository;

    public class AppointmentSKUsRepository(DataFilter dataFilter) : InMemoryRepository<AppointmentSKUs, Guid>(dataFilter), IAppointmentSKUsRepository;

    public class AppointmentOrdersRepository(DataFilter dataFilter) : InMemoryRepository<AppointmentOrders, Guid>(dataFilter), IAppointmentOrdersRepository;

    public class AppointmentAttributesRepository(DataFilter dataFilter) : InMemoryRepository<AppointmentAttributes, Guid>(dataFilter), IAppointmentAttributesRepository;

    public class AppointmentCategoriesRepository(DataFilter dataFilter) : InMemoryRepository<AppointmentCategories, Guid>(dataFilter), IAppointmentCategoriesRepository;
}
