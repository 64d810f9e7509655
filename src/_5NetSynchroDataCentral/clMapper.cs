using System;
using System.Linq;
using System.Reflection;
using _5NetUtil;

namespace _5NetSynchroDataCentral
{
    /// <summary>
    /// Copies the rows sent by the shops onto the central types, property by property and by name
    /// </summary>
    public static class clMapper
    {
        /// <summary>
        /// Copies every public property of p_source onto the property of p_destination with the same
        /// name, when the destination can hold the value (a T onto a T or a T?, a T? onto a T when it has one)
        /// </summary>
        public static void MapObjects(object p_source, object p_destination)
        {
            MapProperties(p_source, p_destination, null);
        }

        /// <summary>
        /// MapObjects, leaving out the properties named (the associations); empty names are ignored
        /// </summary>
        public static void MapProperties(object p_source, object p_destination, string p_skip1, string p_skip2, string p_skip3, string p_skip4, NTLog p_log)
        {
            MapProperties(p_source, p_destination, new[] { p_skip1, p_skip2, p_skip3, p_skip4 });
        }

        /// <summary>
        /// Orders are copied without their covers, which UpdateOrders stores itself from the list sent beside them
        /// </summary>
        public static void MapOrder(object p_source, object p_destination, NTLog p_log)
        {
            MapProperties(p_source, p_destination, "Covers", "OrderCustomers", "Orders_Covers", "", p_log);
        }

        /// <summary>
        /// A service row is copied without its item
        /// </summary>
        public static void MapOrderTicketPecaServico(object p_source, object p_destination, NTLog p_log)
        {
            MapProperties(p_source, p_destination, "TicketPeca", "", "", "", p_log);
        }

        private static void MapProperties(object p_source, object p_destination, string[] p_skip)
        {
            foreach (PropertyInfo l_source in p_source.GetType().GetProperties())
            {
                if (p_skip != null && p_skip.Contains(l_source.Name))
                    continue;
                PropertyInfo l_destination = p_destination.GetType().GetProperty(l_source.Name);
                if (l_destination == null || !l_destination.CanWrite || !l_source.CanRead)
                    continue;
                Type l_from = Nullable.GetUnderlyingType(l_source.PropertyType) ?? l_source.PropertyType;
                Type l_to = Nullable.GetUnderlyingType(l_destination.PropertyType) ?? l_destination.PropertyType;
                if (!l_to.IsAssignableFrom(l_from))
                    continue;
                object l_value = l_source.GetValue(p_source, null);
                if (l_value != null || !l_destination.PropertyType.IsValueType || Nullable.GetUnderlyingType(l_destination.PropertyType) != null)
                    l_destination.SetValue(p_destination, l_value, null);
            }
        }
    }
}
