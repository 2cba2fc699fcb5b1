using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约仓储
    /// </summary>
    public interface IAppointmentOrdersRepository : IRepository<AppointmentOrders, Guid>
    {
    }
}
