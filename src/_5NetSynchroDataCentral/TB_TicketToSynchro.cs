/*
 * Maps TB_TicketToSynchro rows, each with a store code, a country code and a number.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "TB_TicketToSynchro")]
    public partial class TB_TicketToSynchro
    {
        /// <summary>
        /// This is generated by the database, so its value before insert is ignored and it is
        /// filled in after SubmitChanges.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int tts_Codigo { get; set; }
        [Column] public int tts_CodigoLoja { get; set; }
        [Column] public int tts_CodigoPais { get; set; }
        [Column] public int tts_Numero { get; set; }
    }
}
