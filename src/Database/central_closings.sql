-- Closings (month and day), fiscal documents and tracking lots that the shops send up

-- Month closing of a shop
CREATE TABLE "FechamentoMes" (
    "fme_CodigoLoja" integer NOT NULL,
    "fme_Ano" integer NOT NULL,
    "fme_Mes" integer NOT NULL,
    "fme_ValorFaturamento" numeric NOT NULL DEFAULT 0,
    "fme_QuantidadeTickets" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("fme_CodigoLoja", "fme_Ano", "fme_Mes")
);

-- Active customers of a month closing
CREATE TABLE "FechamentoMes_ClienteAtivos" (
    "fca_CodigoLoja" integer NOT NULL,
    "fca_Ano" integer NOT NULL,
    "fca_Mes" integer NOT NULL,
    "fca_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("fca_CodigoLoja", "fca_Ano", "fca_Mes")
);

-- New customers of a month closing
CREATE TABLE "FechamentoMes_ClienteNovos" (
    "fcn_CodigoLoja" integer NOT NULL,
    "fcn_Ano" integer NOT NULL,
    "fcn_Mes" integer NOT NULL,
    "fcn_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("fcn_CodigoLoja", "fcn_Ano", "fcn_Mes")
);

-- Deliveries of a month closing
CREATE TABLE "FechamentoMes_Delivery" (
    "fdl_CodigoLoja" integer NOT NULL,
    "fdl_Ano" integer NOT NULL,
    "fdl_Mes" integer NOT NULL,
    "fdl_Quantidade" integer NOT NULL DEFAULT 0,
    "fdl_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("fdl_CodigoLoja", "fdl_Ano", "fdl_Mes")
);

-- Delivery discounts of a month closing
CREATE TABLE "FechamentoMes_DescontoEntrega" (
    "fde_CodigoLoja" integer NOT NULL,
    "fde_Ano" integer NOT NULL,
    "fde_Mes" integer NOT NULL,
    "fde_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("fde_CodigoLoja", "fde_Ano", "fde_Mes")
);

-- Deliveries of a month closing by days taken
CREATE TABLE "FechamentoMes_EntregaDias" (
    "fed_CodigoLoja" integer NOT NULL,
    "fed_Ano" integer NOT NULL,
    "fed_Mes" integer NOT NULL,
    "fed_Dias" integer NOT NULL,
    "fed_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("fed_CodigoLoja", "fed_Ano", "fed_Mes", "fed_Dias")
);

-- Coupon promotions used in a month closing
CREATE TABLE "FechamentoMes_PromocaoPeixeUrbano" (
    "fpu_CodigoLoja" integer NOT NULL,
    "fpu_Ano" integer NOT NULL,
    "fpu_Mes" integer NOT NULL,
    "fpu_CodigoPromocao" integer NOT NULL,
    "fpu_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("fpu_CodigoLoja", "fpu_Ano", "fpu_Mes", "fpu_CodigoPromocao")
);

-- Receptions of a month closing by day of the week
CREATE TABLE "FechamentoMes_RecepcaoPorDiaSemana" (
    "frd_CodigoLoja" integer NOT NULL,
    "frd_Ano" integer NOT NULL,
    "frd_Mes" integer NOT NULL,
    "frd_DiaSemana" integer NOT NULL,
    "frd_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("frd_CodigoLoja", "frd_Ano", "frd_Mes", "frd_DiaSemana")
);

-- Receptions of a month closing by hour
CREATE TABLE "FechamentoMes_RecepcaoPorHora" (
    "frh_CodigoLoja" integer NOT NULL,
    "frh_Ano" integer NOT NULL,
    "frh_Mes" integer NOT NULL,
    "frh_Hora" integer NOT NULL,
    "frh_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("frh_CodigoLoja", "frh_Ano", "frh_Mes", "frh_Hora")
);

-- Receptions of a month closing by payment mode
CREATE TABLE "FechamentoMes_RecepcaoTipoPagamento" (
    "frp_CodigoLoja" integer NOT NULL,
    "frp_Ano" integer NOT NULL,
    "frp_Mes" integer NOT NULL,
    "frp_CodigoFormaPagamento" integer NOT NULL,
    "frp_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("frp_CodigoLoja", "frp_Ano", "frp_Mes", "frp_CodigoFormaPagamento")
);

-- Services of a month closing
CREATE TABLE "FechamentoMes_Servico" (
    "fsv_CodigoLoja" integer NOT NULL,
    "fsv_Ano" integer NOT NULL,
    "fsv_Mes" integer NOT NULL,
    "fsv_CodigoServico" integer NOT NULL,
    "fsv_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("fsv_CodigoLoja", "fsv_Ano", "fsv_Mes", "fsv_CodigoServico")
);

-- Items of a month closing by item family
CREATE TABLE "FechamentoMes_TipoPeca" (
    "ftp_CodigoLoja" integer NOT NULL,
    "ftp_Ano" integer NOT NULL,
    "ftp_Mes" integer NOT NULL,
    "ftp_CodigoPecaFamilia" integer NOT NULL,
    "ftp_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("ftp_CodigoLoja", "ftp_Ano", "ftp_Mes", "ftp_CodigoPecaFamilia")
);

-- Tickets of a month closing by ticket kind
CREATE TABLE "FechamentoMes_TipoTicket" (
    "ftt_CodigoLoja" integer NOT NULL,
    "ftt_Ano" integer NOT NULL,
    "ftt_Mes" integer NOT NULL,
    "ftt_TipoTicket" integer NOT NULL,
    "ftt_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("ftt_CodigoLoja", "ftt_Ano", "ftt_Mes", "ftt_TipoTicket")
);

-- Day closing of a shop
CREATE TABLE "ZDia" (
    "zdi_CodigoLoja" integer NOT NULL,
    "zdi_Codigo" integer NOT NULL,
    "zdi_Data" timestamp NOT NULL,
    "zdi_ValorTotal" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("zdi_CodigoLoja", "zdi_Codigo")
);

-- Amount of a day closing by payment mode
CREATE TABLE "ZDiaDetalhe" (
    "zdd_CodigoLoja" integer NOT NULL,
    "zdd_CodigoZDia" integer NOT NULL,
    "zdd_CodigoFormaPagamento" integer NOT NULL,
    "zdd_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("zdd_CodigoLoja", "zdd_CodigoZDia", "zdd_CodigoFormaPagamento")
);

-- Count of a note or coin in a day closing
CREATE TABLE "ZdiaDetalheFormatoContagem" (
    "zfc_CodigoLoja" integer NOT NULL,
    "zfc_CodigoZDia" integer NOT NULL,
    "zfc_CodigoCedulaMoeda" integer NOT NULL,
    "zfc_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("zfc_CodigoLoja", "zfc_CodigoZDia", "zfc_CodigoCedulaMoeda")
);

-- Audited count of a cash closing
CREATE TABLE "AuditoriaContagemFechamentoCaixaDetalhe" (
    "acf_CodigoLoja" integer NOT NULL,
    "acf_Codigo" integer NOT NULL,
    "acf_Data" timestamp NOT NULL,
    "acf_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("acf_CodigoLoja", "acf_Codigo")
);

-- Line of a shop's VAT journal
CREATE TABLE "DCI_AR_DiarioDeIva" (
    "dci_CodigoLoja" integer NOT NULL,
    "dci_ID" integer NOT NULL,
    "dci_Data" timestamp NOT NULL,
    "dci_ValorIva" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("dci_CodigoLoja", "dci_ID")
);

-- Fiscal document of a shop
CREATE TABLE "Document" (
    "doc_CodigoLoja" integer NOT NULL,
    "doc_ID" integer NOT NULL,
    "doc_Numero" text,
    "doc_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("doc_CodigoLoja", "doc_ID")
);

-- Duplicate print of a fiscal document
CREATE TABLE "DocumentDuplicata" (
    "ddu_CodigoLoja" integer NOT NULL,
    "ddu_ID" integer NOT NULL,
    "ddu_DocumentID" integer NOT NULL DEFAULT 0,
    "ddu_Data" timestamp NOT NULL,
    PRIMARY KEY ("ddu_CodigoLoja", "ddu_ID")
);

-- Running grand total of a shop's fiscal documents
CREATE TABLE "GrandTotal" (
    "grt_CodigoLoja" integer NOT NULL,
    "grt_ID" integer NOT NULL,
    "grt_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("grt_CodigoLoja", "grt_ID")
);

-- Tracking lot of a shop
CREATE TABLE "Lot" (
    "lot_CodigoLoja" integer NOT NULL,
    "lot_ID" integer NOT NULL,
    "lot_Status" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("lot_CodigoLoja", "lot_ID")
);

-- Part of a tracking lot
CREATE TABLE "SubLot" (
    "slt_CodigoLoja" integer NOT NULL,
    "slt_ID" integer NOT NULL,
    "slt_LotID" integer NOT NULL DEFAULT 0,
    "slt_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("slt_CodigoLoja", "slt_ID")
);

-- Item of a sub-lot
CREATE TABLE "SubLotItem" (
    "sli_CodigoLoja" integer NOT NULL,
    "sli_ID" integer NOT NULL,
    "sli_SubLotID" integer NOT NULL DEFAULT 0,
    "sli_CodigoBarras" text,
    PRIMARY KEY ("sli_CodigoLoja", "sli_ID")
);
