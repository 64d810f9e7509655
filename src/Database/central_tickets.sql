-- Tickets sent up by the shops, their child rows, and the washing-unit movements of B2B customers
CREATE TABLE "Ticket" (
    "tck_CodigoLoja" integer NOT NULL,
    "tck_Serie" integer NOT NULL,
    "tck_Numero" integer NOT NULL,
    "tck_DataEmissao" timestamp NOT NULL,
    "tck_DataAnulacao" timestamp,
    "tck_CodigoClienteB2B" integer,
    "tck_ValorTotal" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("tck_CodigoLoja", "tck_Serie", "tck_Numero")
);

CREATE TABLE "TicketPeca" (
    "tkp_CodigoLoja" integer NOT NULL,
    "tkp_Serie" integer NOT NULL,
    "tkp_NumeroTicket" integer NOT NULL,
    "tkp_NumeroItem" integer NOT NULL,
    "tkp_CodigoPeca" integer NOT NULL DEFAULT 0,
    "tkp_CodigoFuncionarioB2B" integer,
    "tkp_PontosUnidadeLavagem" integer,
    "tkp_Quantidade" integer,
    PRIMARY KEY ("tkp_CodigoLoja", "tkp_Serie", "tkp_NumeroTicket", "tkp_NumeroItem")
);

CREATE TABLE "TicketPecaServico" (
    "tps_CodigoLoja" integer NOT NULL,
    "tps_Serie" integer NOT NULL,
    "tps_NumeroTicket" integer NOT NULL,
    "tps_NumeroItem" integer NOT NULL,
    "tps_CodigoServico" integer NOT NULL,
    "tps_Valor" numeric NOT NULL DEFAULT 0,
    "tps_DataCancelamento" timestamp,
    PRIMARY KEY ("tps_CodigoLoja", "tps_Serie", "tps_NumeroTicket", "tps_NumeroItem", "tps_CodigoServico")
);

CREATE TABLE "TicketPecaObservacaoDefeito" (
    "tpd_CodigoLoja" integer NOT NULL,
    "tpd_Serie" integer NOT NULL,
    "tpd_NumeroTicket" integer NOT NULL,
    "tpd_NumeroItem" integer NOT NULL,
    "tpd_CodigoObservacaoDefeito" integer NOT NULL,
    PRIMARY KEY ("tpd_CodigoLoja", "tpd_Serie", "tpd_NumeroTicket", "tpd_NumeroItem", "tpd_CodigoObservacaoDefeito")
);

CREATE TABLE "TicketPecaAdicional" (
    "tpa_CodigoLoja" integer NOT NULL,
    "tpa_Serie" integer NOT NULL,
    "tpa_NumeroTicket" integer NOT NULL,
    "tpa_NumeroItem" integer NOT NULL,
    "tpa_CodigoAdicional" integer NOT NULL,
    "tpa_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("tpa_CodigoLoja", "tpa_Serie", "tpa_NumeroTicket", "tpa_NumeroItem", "tpa_CodigoAdicional")
);

-- Cash-flow rows, keyed by the shop's own row code
CREATE TABLE "FluxoCaixa" (
    "fcx_CodigoLoja" integer NOT NULL,
    "fcx_Codigo" integer NOT NULL,
    "fcx_Serie" integer NOT NULL,
    "fcx_NumeroTicket" integer NOT NULL,
    "fcx_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("fcx_CodigoLoja", "fcx_Codigo")
);

-- Payments due at the ticket's emission
CREATE TABLE "FluxoCaixaAPagarEmissao" (
    "fpe_CodigoLoja" integer NOT NULL,
    "fpe_Codigo" integer NOT NULL,
    "fpe_Serie" integer NOT NULL,
    "fpe_NumeroTicket" integer NOT NULL,
    "fpe_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("fpe_CodigoLoja", "fpe_Codigo")
);

CREATE TABLE "TicketProduto" (
    "tpr_CodigoLoja" integer NOT NULL,
    "tpr_Serie" integer NOT NULL,
    "tpr_NumeroTicket" integer NOT NULL,
    "tpr_NumeroItem" integer NOT NULL,
    "tpr_CodigoProduto" integer NOT NULL,
    "tpr_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("tpr_CodigoLoja", "tpr_Serie", "tpr_NumeroTicket", "tpr_NumeroItem")
);

CREATE TABLE "TicketObservacao" (
    "tob_CodigoLoja" integer NOT NULL,
    "tob_Serie" integer NOT NULL,
    "tob_NumeroTicket" integer NOT NULL,
    "tob_Sequencia" integer NOT NULL,
    "tob_Observacao" text,
    PRIMARY KEY ("tob_CodigoLoja", "tob_Serie", "tob_NumeroTicket", "tob_Sequencia")
);

CREATE TABLE "TicketPayment" (
    "tpy_CodigoLoja" integer NOT NULL,
    "tpy_Serie" integer NOT NULL,
    "tpy_NumeroTicket" integer NOT NULL,
    "tpy_Sequencia" integer NOT NULL,
    "tpy_CodigoFormaPagamento" integer NOT NULL,
    "tpy_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("tpy_CodigoLoja", "tpy_Serie", "tpy_NumeroTicket", "tpy_Sequencia")
);

CREATE TABLE "TicketPrintedXML" (
    "txm_CodigoLoja" integer NOT NULL,
    "txm_Serie" integer NOT NULL,
    "txm_NumeroTicket" integer NOT NULL,
    "txm_XML" text,
    PRIMARY KEY ("txm_CodigoLoja", "txm_Serie", "txm_NumeroTicket")
);

CREATE TABLE "LogTicketTrocaFormaPagamento" (
    "ltf_Codigo" serial PRIMARY KEY,
    "ltf_CodigoLoja" integer NOT NULL,
    "ltf_Serie" integer NOT NULL,
    "ltf_NumeroTicket" integer NOT NULL,
    "ltf_CodigoFormaPagamentoAnterior" integer NOT NULL,
    "ltf_CodigoFormaPagamentoNova" integer NOT NULL,
    "ltf_Data" timestamp NOT NULL
);

CREATE TABLE "TicketPressing" (
    "tpg_Codigo" serial PRIMARY KEY,
    "tpg_CodigoLoja" integer NOT NULL,
    "tpg_NumeroSerie" integer NOT NULL,
    "tpg_NumeroTicket" integer NOT NULL,
    "tpg_NumeroItem" integer NOT NULL,
    "tpg_CodigoClienteB2B" integer NOT NULL,
    "tpg_CodigoBarrasTicketPessing" text,
    "tpg_DataLog" timestamp NOT NULL
);

-- Washing-unit movements booked by Prc_UEInsertMovements
CREATE TABLE "UEMovimento" (
    "uem_Codigo" serial PRIMARY KEY,
    "uem_Sistema" text,
    "uem_Tipo" text,
    "uem_CodigoFuncionario" integer,
    "uem_CodigoCliente" integer,
    "uem_CodigoUniforme" integer,
    "uem_CodigoLoja" integer,
    "uem_Serie" integer,
    "uem_Numero" integer,
    "uem_Item" integer,
    "uem_Quantidade" integer,
    "uem_CodigoBarras" text,
    "uem_Data" date,
    "uem_Usuario" text,
    "uem_Valida" text
);

-- Books one washing-unit movement; the result row gives the procedure's output parameters
CREATE FUNCTION "Prc_UEInsertMovements"(
    i_sistema text, i_tipo text, i_codigoFuncionario integer, i_codigoCliente integer, i_codigoUniforme integer,
    i_codigoLoja integer, i_serie integer, i_numero integer, i_item integer, i_quantidade integer,
    i_codigoBarras text, i_observacao text, i_data timestamp, i_codigoMarca integer, i_codigoTamanho integer,
    i_codigoCor integer, i_codigoOrigem integer, i_usuario text, i_comentario text, i_valida text,
    INOUT o_proc text, INOUT o_nummsg integer, INOUT o_txtmsg text)
LANGUAGE plpgsql AS $$
BEGIN
    INSERT INTO "UEMovimento" ("uem_Sistema", "uem_Tipo", "uem_CodigoFuncionario", "uem_CodigoCliente", "uem_CodigoUniforme",
        "uem_CodigoLoja", "uem_Serie", "uem_Numero", "uem_Item", "uem_Quantidade", "uem_CodigoBarras", "uem_Data", "uem_Usuario", "uem_Valida")
    VALUES (i_sistema, i_tipo, i_codigoFuncionario, i_codigoCliente, i_codigoUniforme,
        i_codigoLoja, i_serie, i_numero, i_item, i_quantidade, i_codigoBarras, i_data, i_usuario, i_valida);
    o_proc := 'Prc_UEInsertMovements';
    o_nummsg := 0;
    o_txtmsg := 'Movement booked';
END
$$;
