/*
 * Holds the category-grouped attributes serialized into an order's SKUAttributes.
 */
using System.Collections.Generic;

namespace QuaviNia.XTime.Store.Appointment.Config
{
    public class AppointmentOrderSKUAttributesConfig
    {
        public List<AppointmentSKUsListDtoCategory> Categories { get; set; }
    }
}
