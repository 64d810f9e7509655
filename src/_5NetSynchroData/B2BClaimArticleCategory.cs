using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class B2BClaimArticleCategory
    {
    }
}
