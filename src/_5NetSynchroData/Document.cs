/*
 * Plain partial record of two int codes, a string and a decimal, with no logic.
 */
using System;
using System.Collections.Generic;

namespace _5NetSynchroData
{
    public partial class Document
    {
        public int doc_CodigoLoja { get; set; }
        public int doc_ID { get; set; }
        public string doc_Numero { get; set; }
        public decimal doc_Valor { get; set; }
    }
}
