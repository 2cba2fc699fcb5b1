/*
 * Domain service that builds AppointmentSKUAttributes links between a SKU, an attribute and a
 * store, with no checks or repository access.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Volo.Abp;
using Volo.Abp.Domain.Services;
using QuaviNia.XTime.Site.Exceptions;

namespace QuaviNia.XTime.Store.Appointment.Manager
{
    public class AppointmentSKUAttributesManager : DomainService
    {
        public AppointmentSKUAttributesManager()
        {
        }

        /// <summary>
        /// Completes without awaiting anything, and the returned link is not saved here.
        /// </summary>
        public async Task<AppointmentSKUAttributes> Create(
            Guid? tenantId,
            Guid storeId,
            Guid sKUId,
            Guid attributeId)
        {
            return new AppointmentSKUAttributes(
                tenantId,
                storeId,
                sKUId,
                attributeId);
        }
    }
}
