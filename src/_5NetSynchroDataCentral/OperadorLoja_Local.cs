/*
 * Maps the OperadorLoja_Local table for LINQ to SQL, one wide row per operator per shop. The row
 * mixes boolean access flags, personal and address strings, commission and maximum discount
 * decimals, schedule strings and dates. Its key is the pair oll_CodigoLoja and oll_CodigoOperador,
 * declared in the middle of the alphabetical member list; LINQ to SQL finds key members by the
 * IsPrimaryKey flag, not by position.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace _5NetSynchroDataCentral
{
    [Table(Name = "OperadorLoja_Local")]
    public partial class OperadorLoja_Local
    {
        /// <summary>
        /// The oll_Acessa and oll_Acesso flags are plain bool columns, each read as true or false;
        /// a NULL in any of them fails when the row is read, because bool cannot hold null.
        /// </summary>
        [Column] public bool oll_AcessaDashboard { get; set; }
        [Column] public bool oll_AcessaPDVBotaoAbreGaveta { get; set; }
        [Column] public bool oll_AcessaPDVDiversosPecaServico { get; set; }
        [Column] public bool oll_AcessaPDVMovimentacaoCaixa { get; set; }
        [Column] public bool oll_AcessaPDVNFEs { get; set; }
        [Column] public bool oll_AcessaPDVNotaCredito { get; set; }
        [Column] public bool oll_AcessaPDVReimpressao { get; set; }
        [Column] public bool oll_AcessaPDVRelatoriosNaoTemPermissao { get; set; }
        [Column] public bool oll_AcessaPDVRotinasTEF { get; set; }
        [Column] public bool oll_AcessoAdministracao { get; set; }
        [Column] public bool oll_AcessoCRM { get; set; }
        [Column] public bool oll_AcessoFinanceiro { get; set; }
        [Column] public bool oll_AcessoPDV { get; set; }
        [Column] public bool oll_AcessoPDVAnula { get; set; }
        [Column] public bool oll_AcessoPDVBaixaFaturamento { get; set; }
        [Column] public bool oll_AcessoPDVFechaCaixa { get; set; }
        [Column] public bool oll_AcessoPDVFechaCaixaControleFinal { get; set; }
        [Column] public bool oll_AcessoPDVFechaCaixaVisualizaValorRecebidoDia { get; set; }
        [Column] public bool oll_AcessoPainelControle { get; set; }
        [Column] public bool oll_AcessoSeguranca { get; set; }
        [Column] public bool oll_AcessoTrocarExecutor { get; set; }
        [Column] public bool oll_Ativo { get; set; }
        [Column] public string oll_Bairro { get; set; }
        [Column] public string oll_CBO { get; set; }
        [Column] public string oll_CEP { get; set; }
        [Column] public string oll_CPF { get; set; }
        [Column] public string oll_CTPS { get; set; }
        [Column] public string oll_Cidade { get; set; }
        /// <summary>
        /// An ordinary int column, like oll_CodigoOperadorCentral below; neither is a key part, so
        /// this mapping lets several local rows carry the same central code.
        /// </summary>
        [Column] public int oll_CodigoBarrasOperadorCentral { get; set; }
        [Column] public int oll_CodigoFuncao { get; set; }
        /// <summary>
        /// First half of the composite key; with oll_CodigoOperador it lets one operator code
        /// appear once per shop, so operator 12 in shops 3 and 4 gives two separate rows.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int oll_CodigoLoja { get; set; }
        [Column] public int oll_CodigoMotivoSaida { get; set; }
        [Column(IsPrimaryKey = true)] public int oll_CodigoOperador { get; set; }
        [Column] public int oll_CodigoOperadorCentral { get; set; }
        [Column] public bool oll_Coleta { get; set; }
        /// <summary>
        /// The seven oll_Comissao members are non-nullable decimal columns; this class applies no
        /// range check or rounding to them.
        /// </summary>
        [Column] public decimal oll_ComissaoAvaliacaoServico { get; set; }
        [Column] public decimal oll_ComissaoDisponibilizacaoServico { get; set; }
        [Column] public decimal oll_ComissaoExecucaoServico { get; set; }
        [Column] public decimal oll_ComissaoFaturamentoProduto { get; set; }
        [Column] public decimal oll_ComissaoFaturamentoServico { get; set; }
        [Column] public decimal oll_ComissaoVendaProduto { get; set; }
        [Column] public decimal oll_ComissaoVendaServico { get; set; }
        [Column] public string oll_Complemento { get; set; }
        [Column] public bool oll_Cortesia { get; set; }
        [Column] public string oll_DDD { get; set; }
        [Column] public string oll_DDD2 { get; set; }
        [Column] public string oll_DDD3 { get; set; }
        /// <summary>
        /// All three dates are non-nullable DateTime, so each row must hold a value in every one,
        /// including oll_DataDemissao; a NULL there fails when the row is read.
        /// </summary>
        [Column] public DateTime oll_DataAdmissao { get; set; }
        [Column] public DateTime oll_DataDemissao { get; set; }
        [Column] public DateTime oll_DataNascimento { get; set; }
        [Column] public string oll_DepartamentoSetor { get; set; }
        [Column] public decimal oll_DescontoMaximoProduto { get; set; }
        [Column] public decimal oll_DescontoMaximoServico { get; set; }
        [Column] public string oll_EMail { get; set; }
        [Column] public string oll_Endereco { get; set; }
        /// <summary>
        /// The Entrada, Intervalo and Saida fields for 26, Sabado and Domingo, like oll_HorasMes,
        /// are strings, so their contents are kept as text and not parsed or checked here.
        /// </summary>
        [Column] public string oll_Entrada26 { get; set; }
        [Column] public string oll_EntradaDomingo { get; set; }
        [Column] public string oll_EntradaSabado { get; set; }
        [Column] public string oll_Escolaridade { get; set; }
        [Column] public string oll_EstadoCivil { get; set; }
        [Column] public bool oll_Estuda { get; set; }
        [Column] public bool oll_Executa { get; set; }
        [Column] public bool oll_ExigePagamentoAVistaPDV { get; set; }
        [Column] public string oll_Filhos { get; set; }
        [Column] public bool oll_GerenciaDescontoPadraoClientePDV { get; set; }
        [Column] public string oll_HorasMes { get; set; }
        [Column] public string oll_Intervalo26 { get; set; }
        [Column] public string oll_IntervaloDomingo { get; set; }
        [Column] public string oll_IntervaloSabado { get; set; }
        [Column] public bool oll_NaoIncluiHorarioDoOperador { get; set; }
        [Column] public string oll_Nome { get; set; }
        [Column] public string oll_NomeCompleto { get; set; }
        /// <summary>
        /// oll_Numero is an int while the other address parts are strings, so a non-numeric value
        /// cannot be stored in it.
        /// </summary>
        [Column] public int oll_Numero { get; set; }
        [Column] public string oll_Pais { get; set; }
        [Column] public string oll_Passaporte { get; set; }
        [Column] public bool oll_PermiteAlteraPrecoServicoPDV { get; set; }
        [Column] public bool oll_PermiteTrocaFormaPagamentoTicketPDV { get; set; }
        [Column] public string oll_RG { get; set; }
        [Column] public bool oll_RemuneracaoVariavel { get; set; }
        [Column] public string oll_Saida26 { get; set; }
        [Column] public string oll_SaidaDomingo { get; set; }
        [Column] public string oll_SaidaSabado { get; set; }
        [Column] public string oll_Senha { get; set; }
        [Column] public string oll_Sexo { get; set; }
        [Column] public string oll_Sobrenome { get; set; }
        [Column] public string oll_Telefone1 { get; set; }
        [Column] public string oll_Telefone2 { get; set; }
        [Column] public string oll_Telefone3 { get; set; }
        [Column] public string oll_TipoPessoa { get; set; }
        [Column] public string oll_UF { get; set; }
        [Column] public bool oll_Vende { get; set; }
    }
}
