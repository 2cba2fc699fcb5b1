using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约类型仓储
    /// </summary>
    public interface IAppointmentCategoriesRepository : IRepository<AppointmentCategories, Guid>
    {
    }
}
