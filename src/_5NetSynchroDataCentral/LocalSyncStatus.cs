/*
 * Maps the LocalSyncStatus table for LINQ to SQL: with lss_Tabela as a string key part, there is
 * one status row per shop and table name.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "LocalSyncStatus")]
    public partial class LocalSyncStatus
    {
        [Column(IsPrimaryKey = true)] public int lss_CodigoLoja { get; set; }
        [Column(IsPrimaryKey = true)] public string lss_Tabela { get; set; }
        [Column] public string lss_Status { get; set; }
        /// <summary>
        /// Nullable, so a row can exist with a status but no date.
        /// </summary>
        [Column] public DateTime? lss_Data { get; set; }
    }
}
