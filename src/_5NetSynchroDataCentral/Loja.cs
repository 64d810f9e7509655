/*
 * Maps the Loja table for LINQ to SQL, one row per shop keyed by loj_Codigo, holding database path
 * and size columns and a set of version strings.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "Loja")]
    public partial class Loja
    {
        [Column] public string loj_CaminhoBD { get; set; }
        /// <summary>
        /// Declared after loj_CaminhoBD; LINQ to SQL finds the key by its IsPrimaryKey flag, so
        /// member order does not matter.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int loj_Codigo { get; set; }
        [Column] public DateTime? loj_DataUltimaAtualizacao { get; set; }
        [Column] public double loj_EspacoDriveBD { get; set; }
        /// <summary>
        /// Read as a single char; its values are not interpreted in this class.
        /// </summary>
        [Column] public char loj_NaoAtualizaVersao { get; set; }
        [Column] public int? loj_CodigoMembro { get; set; }
        [Column] public int? loj_ProvinceID { get; set; }
        [Column] public string loj_RecoveryModel { get; set; }
        [Column] public string loj_TamanhoBD { get; set; }
        [Column] public string loj_TamanhoLDF { get; set; }
        [Column] public string loj_VersaoAdministracaoLocal { get; set; }
        [Column] public string loj_VersaoAtendimento { get; set; }
        [Column] public string loj_VersaoBDLoja { get; set; }
        [Column] public string loj_VersaoFrameWork { get; set; }
        [Column] public string loj_VersaoPontoColetaDados { get; set; }
        [Column] public string loj_VersaoSO { get; set; }
        [Column] public string loj_VersaoSQL { get; set; }
        [Column] public string loj_VersaoSincronizador { get; set; }
        /// <summary>
        /// Unlike the nullable loj_DataUltimaAtualizacao, this is a non-nullable int, so a NULL
        /// column value fails when the row is read.
        /// </summary>
        [Column] public int loj_VersaoUltimaAtualizacao { get; set; }
    }
}
