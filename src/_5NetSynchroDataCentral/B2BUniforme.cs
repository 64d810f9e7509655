/*
 * LINQ to SQL entity keyed by bun_Codigo, holding a barcode, the bun_CodigoFuncionario code, a
 * quantity and a comment.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "B2BUniforme")]
    public partial class B2BUniforme
    {
        [Column(IsPrimaryKey = true)] public int bun_Codigo { get; set; }
        [Column] public string bun_CodigoBarras { get; set; }
        [Column] public int bun_CodigoFuncionario { get; set; }
        [Column] public int bun_Quantidade { get; set; }
        /// <summary>
        /// The three nullable codes let a row leave bun_CodigoMarca, bun_CodigoTamanho and
        /// bun_CodigoCor unset.
        /// </summary>
        [Column] public int? bun_CodigoMarca { get; set; }
        [Column] public int? bun_CodigoTamanho { get; set; }
        [Column] public int? bun_CodigoCor { get; set; }
        [Column] public string bun_Comentario { get; set; }
    }
}
