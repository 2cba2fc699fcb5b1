/*
 * Domain service that wraps construction of an AppointmentSKUInfos description record for a SKU,
 * passing every id and the description straight through.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.Store.Appointment.Manager
{
    public class AppointmentSKUInfosManager:DomainService
    {
        public AppointmentSKUInfosManager()
        {
        }

        /// <summary>
        /// No lookup or validation happens, so the caller must supply consistent site, channel and
        /// store ids; the record is not saved here.
        /// </summary>
        public async Task<AppointmentSKUInfos> CreateAsync(
            Guid? tenantId,
            Guid siteId,
            Guid channelId,
            Guid storeId,
            Guid sKUId,
            string description)
        {
            return new AppointmentSKUInfos(
                tenantId,
                siteId,
                channelId,
                storeId,
                sKUId,
                description);
        }
    }
}
