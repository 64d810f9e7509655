-- Lookup lists, promotions and messages that the shops take down

-- Reasons for aborting a ticket
CREATE TABLE "JustificativaAbortarTicket" ("jat_Codigo" integer PRIMARY KEY);

-- Reasons for changing a payment mode
CREATE TABLE "JustificativaAlteracaoFormaPagamento" ("jaf_Codigo" integer PRIMARY KEY);

-- Reasons for a cancellation
CREATE TABLE "JustificativaAnulacao" ("jan_Codigo" integer PRIMARY KEY);

-- Reasons for a discount
CREATE TABLE "JustificativaDesconto" ("jde_Codigo" integer PRIMARY KEY);

-- Reasons for forcing a price
CREATE TABLE "JustificativaForcarPreco" ("jfp_Codigo" integer PRIMARY KEY);

-- Reasons for an indemnity
CREATE TABLE "JustificativaIndenizacao" ("jin_Codigo" integer PRIMARY KEY);

-- Reasons for a rework
CREATE TABLE "JustificativaRetrabalho" ("jre_Codigo" integer PRIMARY KEY);

-- Colour observations
CREATE TABLE "ObservacaoCor" ("oco_Codigo" integer PRIMARY KEY);

-- Defect observations
CREATE TABLE "ObservacaoDefeito" ("ode_Codigo" integer PRIMARY KEY);

-- Defect observations of an article
CREATE TABLE "ObservacaoDefeitoPeca" ("odp_Codigo" integer PRIMARY KEY);

-- Defect observations of an article family
CREATE TABLE "ObservacaoDefeitoPecaFamilia" ("odf_Codigo" integer PRIMARY KEY);

-- Print observations
CREATE TABLE "ObservacaoEstampa" ("oes_Codigo" integer PRIMARY KEY);

-- Brand observations
CREATE TABLE "ObservacaoMarca" ("oma_Codigo" integer PRIMARY KEY);

-- Size observations
CREATE TABLE "ObservacaoTamanho" ("ota_Codigo" integer PRIMARY KEY);

-- Groups of defect observations
CREATE TABLE "GrupoObservacaoDefeito" ("god_Codigo" integer PRIMARY KEY);

-- How customers came to know the shop
CREATE TABLE "ClienteFormaConhecimento" ("cfc_Codigo" integer PRIMARY KEY);

-- Customer professions
CREATE TABLE "ClienteProfissao" ("cpr_Codigo" integer PRIMARY KEY);

-- Customer incomes
CREATE TABLE "ClienteRenda" ("cre_Codigo" integer PRIMARY KEY);

-- Customer titles
CREATE TABLE "ClienteTitulo" ("cti_Codigo" integer PRIMARY KEY);

-- Customer schooling
CREATE TABLE "ClienteEscolaridade" ("ces_Codigo" integer PRIMARY KEY);

-- Countries
CREATE TABLE "Pais" ("pai_Codigo" integer PRIMARY KEY);

-- States
CREATE TABLE "UF" ("uf_Codigo" integer PRIMARY KEY);

-- Notes and coins
CREATE TABLE "CedulaMoeda" ("ced_Codigo" integer PRIMARY KEY);

-- Expected delivery dates
CREATE TABLE "DataPrevistaEntrega" ("dpe_Codigo" integer PRIMARY KEY);

-- Payment modes
CREATE TABLE "FormaPagamento" ("fpg_Codigo" integer PRIMARY KEY);

-- Categories
CREATE TABLE "Categoria" ("cat_Codigo" integer PRIMARY KEY);

-- Contacts
CREATE TABLE "Conta" ("con_Codigo" integer PRIMARY KEY);

-- Indicators
CREATE TABLE "Indicador" ("ind_Codigo" integer PRIMARY KEY);

-- Indicator targets
CREATE TABLE "IndicadorMeta" ("inm_Codigo" integer PRIMARY KEY);

-- Operator functions
CREATE TABLE "OperadorFuncao" ("opf_Codigo" integer PRIMARY KEY);

-- Operator exit reasons
CREATE TABLE "OperadorMotivoSaida" ("oms_Codigo" integer PRIMARY KEY);

-- Agreements
CREATE TABLE "Convenio" ("cnv_Codigo" integer PRIMARY KEY);

-- General questions
CREATE TABLE "PerguntasGerais" ("pge_Codigo" integer PRIMARY KEY);

-- Product returns
CREATE TABLE "ProdutoDevolucao" ("pdv_Codigo" integer PRIMARY KEY);

-- Promotions
CREATE TABLE "Promocao" ("prm_Codigo" integer PRIMARY KEY);

-- Promotion pictures
CREATE TABLE "ImagemPromocao" ("ipr_Codigo" integer PRIMARY KEY);

-- Promotion rules: accumulated discount on billing
CREATE TABLE "PromocaoDescontoAcumuladoRegraFaturamento" ("pda_Codigo" integer PRIMARY KEY);

-- Promotion rules: payment modes
CREATE TABLE "PromocaoFormaPagamento" ("pfp_Codigo" integer PRIMARY KEY);

-- Promotion rules: article families
CREATE TABLE "PromocaoPecaFamiliaRegra" ("ppf_Codigo" integer PRIMARY KEY);

-- Promotion benefits: article services
CREATE TABLE "PromocaoPecaServicoBeneficio" ("psb_Codigo" integer PRIMARY KEY);

-- Promotion rules: article services
CREATE TABLE "PromocaoPecaServicoRegra" ("psr_Codigo" integer PRIMARY KEY);

-- Promotion ranking
CREATE TABLE "PromocaoRanking" ("prk_Codigo" integer PRIMARY KEY);

-- Promotion rules: service groups
CREATE TABLE "PromocaoServicoGrupoRegra" ("pgs_Codigo" integer PRIMARY KEY);

-- Discounts (des_Ativo 0: the shops switch it off)
CREATE TABLE "Desconto" (
    "des_Codigo" integer PRIMARY KEY,
    "des_Ativo" smallint NOT NULL DEFAULT 0
);

-- Promotions of each shop (plj_Ativo 0: the shop switches it off)
CREATE TABLE "PromocaoLoja" (
    "plj_CodigoPromocao" integer,
    "plj_CodigoLoja" integer,
    "plj_Ativo" smallint NOT NULL DEFAULT 0,
    PRIMARY KEY ("plj_CodigoPromocao", "plj_CodigoLoja")
);

-- Messages to a shop (men_Lida 1 once the shop has read it)
CREATE TABLE "Mensagem" (
    "men_Codigo" integer PRIMARY KEY,
    "men_CodigoLoja" integer NOT NULL DEFAULT 0,
    "men_Texto" text,
    "men_Lida" smallint NOT NULL DEFAULT 0
);
