using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约商品仓储
    /// </summary>
    public interface IAppointmentSKUsRepository : IRepository<AppointmentSKUs, Guid>
    {
    }
}
