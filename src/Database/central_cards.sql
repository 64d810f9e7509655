-- Cards, prepayments, vouchers and subscriptions

-- Card barcodes known at the centre; cvy_Codigo numbers them in the order they came
CREATE TABLE "CardVerify" (
    "cvy_Codigo" serial PRIMARY KEY,
    "cvy_CodigoBarras" text
);

-- Customers' cards; ccl_CodigoLoja made the card, ccl_CodigoLojaAlteracao last changed it
CREATE TABLE "CartaoCliente" (
    "ccl_NumeroCartao" text PRIMARY KEY,
    "ccl_IDCliente" text,
    "ccl_CodigoLoja" integer NOT NULL,
    "ccl_CodigoMarca" integer NOT NULL,
    "ccl_Saldo" numeric NOT NULL,
    "ccl_DataInclusao" timestamp NOT NULL,
    "ccl_DataUltimaAlteracao" timestamp,
    "ccl_CodigoLojaAlteracao" integer
);

CREATE TABLE "CartaoClienteExtrato" (
    "cce_CodigoLoja" integer,
    "cce_Codigo" integer,
    "cce_NumeroCartao" text,
    "cce_Valor" numeric NOT NULL,
    "cce_Data" timestamp NOT NULL,
    PRIMARY KEY ("cce_CodigoLoja", "cce_Codigo")
);

-- Vouchers recorded for a card and ticket
CREATE TABLE "Vouchers" (
    "vou_Codigo" serial PRIMARY KEY,
    "vou_NumeroCartao" text,
    "vou_CodigoLoja" integer NOT NULL,
    "vou_NumeroTicket" integer NOT NULL,
    "vou_SerieTicket" integer NOT NULL,
    "vou_IDCliente" text
);

CREATE TABLE "Prepayment" (
    "pre_CodigoLoja" integer,
    "pre_Codigo" bigint,
    "pre_IDCliente" text,
    "pre_NumeroCartao" text,
    "pre_Valor" numeric NOT NULL,
    "pre_DataUltimaAlteracao" timestamp NOT NULL,
    PRIMARY KEY ("pre_CodigoLoja", "pre_Codigo")
);

CREATE TABLE "PrepaymentOperation" (
    "pro_CodigoLoja" integer,
    "pro_Codigo" bigint,
    "pro_CodigoPrepayment" bigint NOT NULL,
    "pro_IDCliente" text,
    "pro_NumeroCartao" text,
    "pro_Valor" numeric NOT NULL,
    "pro_Data" timestamp NOT NULL,
    PRIMARY KEY ("pro_CodigoLoja", "pro_Codigo")
);

-- Subscription packages and the shops that sell them (tpl_Excluido 'S': to be removed from the shop)
CREATE TABLE "TabelaPrecoServicoPacote" (
    "tpp_Codigo" integer PRIMARY KEY,
    "tpp_Descricao" text
);

CREATE TABLE "TabelaPrecoServicoPacoteLoja" (
    "tpl_CodigoPacote" integer,
    "tpl_CodigoLoja" integer,
    "tpl_Excluido" text NOT NULL DEFAULT 'N',
    PRIMARY KEY ("tpl_CodigoPacote", "tpl_CodigoLoja")
);

-- Packages sold on cards, and the services used from them
CREATE TABLE "TabelaPrecoServicoPacoteItemCartao" (
    "tci_CodigoLoja" integer,
    "tci_Codigo" integer,
    "tci_CodigoPacote" integer NOT NULL,
    "tci_NumeroCartao" text,
    "tci_Quantidade" integer NOT NULL,
    "tci_DataInclusaoCentral" timestamp NOT NULL,
    PRIMARY KEY ("tci_CodigoLoja", "tci_Codigo")
);

CREATE TABLE "TabelaPrecoServicoPacoteItemCartaoExtrato" (
    "pce_CodigoLoja" integer,
    "pce_Codigo" integer,
    "pce_CodigoItemCartao" integer NOT NULL,
    "pce_Quantidade" integer NOT NULL,
    "pce_Data" timestamp NOT NULL,
    PRIMARY KEY ("pce_CodigoLoja", "pce_Codigo")
);

CREATE TABLE "SubscriptionsSynchro" (
    "sus_CodigoLoja" integer,
    "sus_Codigo" integer,
    "sus_CodigoPacote" integer NOT NULL,
    "sus_NumeroCartao" text,
    "sus_DataInclusao" timestamp NOT NULL,
    PRIMARY KEY ("sus_CodigoLoja", "sus_Codigo")
);

CREATE FUNCTION "pWS_Synchro_NewCarte"(p_codeshop integer, p_datelastsynchro timestamp, p_variablehour integer, p_codemarque integer)
RETURNS TABLE ("ccl_NumeroCartao" text, "ccl_IDCliente" text, "ccl_CodigoLoja" integer, "ccl_CodigoMarca" integer, "ccl_Saldo" numeric, "ccl_DataInclusao" timestamp)
LANGUAGE sql AS $$
    SELECT c."ccl_NumeroCartao", c."ccl_IDCliente", c."ccl_CodigoLoja", c."ccl_CodigoMarca", c."ccl_Saldo", c."ccl_DataInclusao"
    FROM "CartaoCliente" c
    WHERE c."ccl_CodigoLoja" <> p_codeshop AND c."ccl_CodigoMarca" = p_codemarque
      AND c."ccl_DataInclusao" > p_datelastsynchro - make_interval(hours => p_variablehour)
    ORDER BY c."ccl_DataInclusao"
$$;

CREATE FUNCTION "pWS_Synchro_UpdatedPrepaymentsOtherShop"(p_codeshop integer, p_datelastsynchro timestamp)
RETURNS SETOF "Prepayment"
LANGUAGE sql AS $$
    SELECT * FROM "Prepayment" p
    WHERE p."pre_CodigoLoja" <> p_codeshop AND p."pre_DataUltimaAlteracao" > p_datelastsynchro
    ORDER BY p."pre_DataUltimaAlteracao"
$$;

CREATE FUNCTION "pWS_Synchro_UpdatedPrepaymentsOtherShopForOneCarte"(p_codeshop integer, p_datelastsynchro timestamp, p_val numeric, p_idcliente text, p_carte text, p_idope bigint)
RETURNS SETOF "PrepaymentOperation"
LANGUAGE sql AS $$
    SELECT * FROM "PrepaymentOperation" o
    WHERE o."pro_CodigoLoja" <> p_codeshop AND o."pro_Data" > p_datelastsynchro
      AND o."pro_IDCliente" = p_idcliente AND o."pro_NumeroCartao" = p_carte AND o."pro_Codigo" <> p_idope
    ORDER BY o."pro_Data"
$$;

CREATE FUNCTION "pWS_Synchro_UpdatedSubcriptons"(p_datelastsynchro timestamp)
RETURNS SETOF "TabelaPrecoServicoPacoteItemCartao"
LANGUAGE sql AS $$
    SELECT * FROM "TabelaPrecoServicoPacoteItemCartao" i
    WHERE i."tci_DataInclusaoCentral" > p_datelastsynchro
    ORDER BY i."tci_DataInclusaoCentral"
$$;

CREATE FUNCTION "pWS_Synchro_UpdatedSubcriptonsByShopID"(p_datelastsynchro timestamp, p_codeshop integer)
RETURNS SETOF "TabelaPrecoServicoPacoteItemCartao"
LANGUAGE sql AS $$
    SELECT * FROM "TabelaPrecoServicoPacoteItemCartao" i
    WHERE i."tci_CodigoLoja" <> p_codeshop AND i."tci_DataInclusaoCentral" > p_datelastsynchro
    ORDER BY i."tci_DataInclusaoCentral"
$$;

-- Packages ('tpp') and subscriptions ('sus', key 'shop/code') come down through the queue SincronizacaoLoja
CREATE FUNCTION "pWS_SynchroDown_Pacote"(p_codeshop integer)
RETURNS TABLE ("sil_Codigo" bigint, "tpp_Codigo" integer, "tpp_Descricao" text)
LANGUAGE sql AS $$
    SELECT s."sil_Codigo", p."tpp_Codigo", p."tpp_Descricao"
    FROM "SincronizacaoLoja" s JOIN "TabelaPrecoServicoPacote" p ON s."sil_CodigoRegistro" = p."tpp_Codigo"::text
    WHERE s."sil_CodigoLoja" = p_codeshop AND s."sil_Prefixo" = 'tpp'
    ORDER BY s."sil_Codigo"
$$;

CREATE FUNCTION "pWS_SynchroDown_Subscriptions"(p_codeshop integer)
RETURNS TABLE ("sil_Codigo" bigint, "sus_CodigoLoja" integer, "sus_Codigo" integer, "sus_CodigoPacote" integer, "sus_NumeroCartao" text, "sus_DataInclusao" timestamp)
LANGUAGE sql AS $$
    SELECT s."sil_Codigo", u."sus_CodigoLoja", u."sus_Codigo", u."sus_CodigoPacote", u."sus_NumeroCartao", u."sus_DataInclusao"
    FROM "SincronizacaoLoja" s JOIN "SubscriptionsSynchro" u ON s."sil_CodigoRegistro" = u."sus_CodigoLoja"::text || '/' || u."sus_Codigo"::text
    WHERE s."sil_CodigoLoja" = p_codeshop AND s."sil_Prefixo" = 'sus'
    ORDER BY s."sil_Codigo"
$$;
