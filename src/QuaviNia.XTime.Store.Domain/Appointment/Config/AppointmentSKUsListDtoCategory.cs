/*
 * Shapes used inside an order's SKUAttributes snapshot: each category carries its Id and Name,
 * plus the Name and Code of its matched attributes.
 */
using System;
using System.Collections.Generic;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Store.Appointment.Config
{
    public class AppointmentSKUsListDtoCategory : EntityDto<Guid>
    {
        public string Name { get; set; }
        public List<AppointmentSKUsListDtoAttribute> Attributes { get; set; }
    }
    public class AppointmentSKUsListDtoAttribute
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
