/*
 * Plain partial record of a long identifier and two ints; it carries no behaviour of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class B2BClaimArticleCategory
    {
        public long Clc_ClaimId { get; set; }
        public int Clc_ArticleCategoryId { get; set; }
        public int Clc_Quantity { get; set; }
    }
}
