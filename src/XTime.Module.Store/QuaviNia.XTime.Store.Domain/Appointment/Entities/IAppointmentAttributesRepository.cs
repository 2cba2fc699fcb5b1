using System;
using Volo.Abp.Domain.Repositories;

namespace QuaviNia.XTime.Store.Appointment
{
    /// <summary>
    /// 门市预约商品属性仓储
    /// </summary>
    public interface IAppointmentAttributesRepository : IRepository<AppointmentAttributes, Guid>
    {
    }
}
