-- Shops area: the shop's state, operators and customers
CREATE TABLE "Cliente" (
    "cli_CodigoLoja" integer NOT NULL,
    "cli_Codigo" integer NOT NULL,
    "cli_Nome" text,
    "cli_EMail" text,
    "cli_Pais" integer,
    "cli_DataUltimaAlteracaoCentral" timestamp,
    PRIMARY KEY ("cli_CodigoLoja", "cli_Codigo")
);
CREATE TABLE "ClienteHistorico" (
    "clh_CodigoLoja" integer NOT NULL,
    "clh_Codigo" integer NOT NULL,
    "clh_CodigoCliente" integer NOT NULL,
    "clh_Descricao" text,
    PRIMARY KEY ("clh_CodigoLoja", "clh_Codigo")
);
CREATE TABLE "ClienteHistoricoPago" (
    "chp_CodigoLoja" integer NOT NULL,
    "chp_Codigo" integer NOT NULL,
    "chp_CodigoCliente" integer NOT NULL,
    "chp_Valor" numeric NOT NULL,
    PRIMARY KEY ("chp_CodigoLoja", "chp_Codigo")
);
CREATE TABLE "IndicadorHeterogeneoIndividual" (
    "ihi_CodigoLoja" integer NOT NULL,
    "ihi_Codigo" integer NOT NULL,
    "ihi_CodigoOperador" integer NOT NULL,
    "ihi_Valor" numeric NOT NULL,
    PRIMARY KEY ("ihi_CodigoLoja", "ihi_Codigo")
);
CREATE TABLE "OperadorEntradaSaidaFechamento" (
    "oes_CodigoLoja" integer NOT NULL,
    "oes_Codigo" integer NOT NULL,
    "oes_CodigoOperador" integer NOT NULL,
    "oes_DataEntrada" timestamp,
    PRIMARY KEY ("oes_CodigoLoja", "oes_Codigo")
);
CREATE TABLE "LogActionOptIn" (
    "lao_CodigoLoja" integer NOT NULL,
    "lao_Codigo" integer NOT NULL,
    "lao_CodigoCliente" integer NOT NULL,
    "lao_Acao" text,
    PRIMARY KEY ("lao_CodigoLoja", "lao_Codigo")
);
CREATE TABLE "LogComunicacaoCliente" (
    "lcc_CodigoLoja" integer NOT NULL,
    "lcc_Codigo" integer NOT NULL,
    "lcc_CodigoCliente" integer NOT NULL,
    "lcc_Mensagem" text,
    PRIMARY KEY ("lcc_CodigoLoja", "lcc_Codigo")
);
CREATE TABLE "LogSynchroDownCliente" (
    "lsc_CodigoLoja" integer NOT NULL,
    "lsc_Codigo" integer NOT NULL,
    "lsc_CodigoCliente" integer NOT NULL,
    "lsc_Data" timestamp,
    PRIMARY KEY ("lsc_CodigoLoja", "lsc_Codigo")
);
CREATE TABLE "INI" (
    "ini_CodigoLoja" integer NOT NULL,
    "ini_Equipamento" text,
    "ini_Chave" text,
    "ini_Valor" text,
    PRIMARY KEY ("ini_CodigoLoja", "ini_Equipamento", "ini_Chave")
);
CREATE TABLE "LocalSyncStatus" (
    "lss_CodigoLoja" integer NOT NULL,
    "lss_Tabela" text,
    "lss_Status" text,
    "lss_Data" timestamp,
    PRIMARY KEY ("lss_CodigoLoja", "lss_Tabela")
);
CREATE TABLE "LoginLocal" (
    "lgl_CodigoLoja" integer NOT NULL,
    "lgl_Codigo" integer NOT NULL,
    "lgl_CodigoOperador" integer NOT NULL,
    "lgl_DataLogin" timestamp,
    PRIMARY KEY ("lgl_CodigoLoja", "lgl_Codigo")
);
CREATE TABLE "ClientMKT" (
    "cmk_CodigoLoja" integer NOT NULL,
    "cmk_CodigoCliente" integer NOT NULL,
    "cmk_Segmento" text,
    PRIMARY KEY ("cmk_CodigoLoja", "cmk_CodigoCliente")
);
CREATE TABLE "LojaSincronizacaoData" (
    "lds_CodigoLoja" integer NOT NULL,
    "lds_Tipo" text,
    "lds_Data" timestamp,
    "lds_VariacaoMinutos" integer,
    "lds_PrazoEntrega" integer,
    PRIMARY KEY ("lds_CodigoLoja", "lds_Tipo")
);
CREATE TABLE "Customizacao" (
    "cst_CodigoLoja" integer NOT NULL,
    "cst_Campo" text,
    "cst_Conteudo" text,
    PRIMARY KEY ("cst_CodigoLoja", "cst_Campo")
);
CREATE TABLE "OperadorLoja_Local" (
    "oll_AcessaDashboard" smallint NOT NULL,
    "oll_AcessaPDVBotaoAbreGaveta" smallint NOT NULL,
    "oll_AcessaPDVDiversosPecaServico" smallint NOT NULL,
    "oll_AcessaPDVMovimentacaoCaixa" smallint NOT NULL,
    "oll_AcessaPDVNFEs" smallint NOT NULL,
    "oll_AcessaPDVNotaCredito" smallint NOT NULL,
    "oll_AcessaPDVReimpressao" smallint NOT NULL,
    "oll_AcessaPDVRelatoriosNaoTemPermissao" smallint NOT NULL,
    "oll_AcessaPDVRotinasTEF" smallint NOT NULL,
    "oll_AcessoAdministracao" smallint NOT NULL,
    "oll_AcessoCRM" smallint NOT NULL,
    "oll_AcessoFinanceiro" smallint NOT NULL,
    "oll_AcessoPDV" smallint NOT NULL,
    "oll_AcessoPDVAnula" smallint NOT NULL,
    "oll_AcessoPDVBaixaFaturamento" smallint NOT NULL,
    "oll_AcessoPDVFechaCaixa" smallint NOT NULL,
    "oll_AcessoPDVFechaCaixaControleFinal" smallint NOT NULL,
    "oll_AcessoPDVFechaCaixaVisualizaValorRecebidoDia" smallint NOT NULL,
    "oll_AcessoPainelControle" smallint NOT NULL,
    "oll_AcessoSeguranca" smallint NOT NULL,
    "oll_AcessoTrocarExecutor" smallint NOT NULL,
    "oll_Ativo" smallint NOT NULL,
    "oll_Bairro" text,
    "oll_CBO" text,
    "oll_CEP" text,
    "oll_CPF" text,
    "oll_CTPS" text,
    "oll_Cidade" text,
    "oll_CodigoBarrasOperadorCentral" integer NOT NULL,
    "oll_CodigoFuncao" integer NOT NULL,
    "oll_CodigoLoja" integer NOT NULL,
    "oll_CodigoMotivoSaida" integer NOT NULL,
    "oll_CodigoOperador" integer NOT NULL,
    "oll_CodigoOperadorCentral" integer NOT NULL,
    "oll_Coleta" smallint NOT NULL,
    "oll_ComissaoAvaliacaoServico" numeric NOT NULL,
    "oll_ComissaoDisponibilizacaoServico" numeric NOT NULL,
    "oll_ComissaoExecucaoServico" numeric NOT NULL,
    "oll_ComissaoFaturamentoProduto" numeric NOT NULL,
    "oll_ComissaoFaturamentoServico" numeric NOT NULL,
    "oll_ComissaoVendaProduto" numeric NOT NULL,
    "oll_ComissaoVendaServico" numeric NOT NULL,
    "oll_Complemento" text,
    "oll_Cortesia" smallint NOT NULL,
    "oll_DDD" text,
    "oll_DDD2" text,
    "oll_DDD3" text,
    "oll_DataAdmissao" timestamp NOT NULL,
    "oll_DataDemissao" timestamp NOT NULL,
    "oll_DataNascimento" timestamp NOT NULL,
    "oll_DepartamentoSetor" text,
    "oll_DescontoMaximoProduto" numeric NOT NULL,
    "oll_DescontoMaximoServico" numeric NOT NULL,
    "oll_EMail" text,
    "oll_Endereco" text,
    "oll_Entrada26" text,
    "oll_EntradaDomingo" text,
    "oll_EntradaSabado" text,
    "oll_Escolaridade" text,
    "oll_EstadoCivil" text,
    "oll_Estuda" smallint NOT NULL,
    "oll_Executa" smallint NOT NULL,
    "oll_ExigePagamentoAVistaPDV" smallint NOT NULL,
    "oll_Filhos" text,
    "oll_GerenciaDescontoPadraoClientePDV" smallint NOT NULL,
    "oll_HorasMes" text,
    "oll_Intervalo26" text,
    "oll_IntervaloDomingo" text,
    "oll_IntervaloSabado" text,
    "oll_NaoIncluiHorarioDoOperador" smallint NOT NULL,
    "oll_Nome" text,
    "oll_NomeCompleto" text,
    "oll_Numero" integer NOT NULL,
    "oll_Pais" text,
    "oll_Passaporte" text,
    "oll_PermiteAlteraPrecoServicoPDV" smallint NOT NULL,
    "oll_PermiteTrocaFormaPagamentoTicketPDV" smallint NOT NULL,
    "oll_RG" text,
    "oll_RemuneracaoVariavel" smallint NOT NULL,
    "oll_Saida26" text,
    "oll_SaidaDomingo" text,
    "oll_SaidaSabado" text,
    "oll_Senha" text,
    "oll_Sexo" text,
    "oll_Sobrenome" text,
    "oll_Telefone1" text,
    "oll_Telefone2" text,
    "oll_Telefone3" text,
    "oll_TipoPessoa" text,
    "oll_UF" text,
    "oll_Vende" smallint NOT NULL,
    PRIMARY KEY ("oll_CodigoLoja", "oll_CodigoOperador")
);
ALTER TABLE "Loja" ADD COLUMN "loj_CodigoMembro" integer;
