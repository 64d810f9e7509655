/*
 * Plain partial record of three int codes and a DateTime, with no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class DocumentDuplicata
    {
        public int ddu_CodigoLoja { get; set; }
        public int ddu_ID { get; set; }
        public int ddu_DocumentID { get; set; }
        public DateTime ddu_Data { get; set; }
    }
}
