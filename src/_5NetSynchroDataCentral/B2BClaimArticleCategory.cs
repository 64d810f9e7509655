/*
 * LINQ to SQL entity keyed on the pair Clc_ClaimId and Clc_ArticleCategoryId, so each claim holds
 * at most one quantity per article category.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BClaimArticleCategory")]
    public partial class B2BClaimArticleCategory
    {
        [Column(IsPrimaryKey = true)] public long Clc_ClaimId { get; set; }
        [Column(IsPrimaryKey = true)] public int Clc_ArticleCategoryId { get; set; }
        [Column] public int Clc_Quantity { get; set; }
    }
}
