/*
 * Maps the ImagemPromocao table for LINQ to SQL, exposing only its primary key ipr_Codigo.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "ImagemPromocao")]
    public partial class ImagemPromocao
    {
        [Column(IsPrimaryKey = true)] public int ipr_Codigo { get; set; }
    }
}
