-- B2B customers, their employees, uniforms and claims; orders with their covers; deliveries; budgets
ALTER TABLE "B2BCliente"
    ADD COLUMN "bcl_Nome" text,
    ADD COLUMN "bcl_CodigoPais" integer NOT NULL DEFAULT 0,
    ADD COLUMN "bcl_DataAlteracao" timestamp NOT NULL DEFAULT LOCALTIMESTAMP;

-- The local code a shop gave a B2B customer, and when the shop last stored it
CREATE TABLE "B2BClienteLoja" (
    "bcl_Codigo" integer NOT NULL,
    "bcl_CodigoLoja" integer NOT NULL,
    "bcl_CodigoLocal" integer NOT NULL,
    "bcl_DataSincronizacao" timestamp NOT NULL,
    PRIMARY KEY ("bcl_Codigo", "bcl_CodigoLoja")
);

CREATE TABLE "B2BFuncionario" (
    "bfu_Codigo" integer PRIMARY KEY,
    "bfu_CodigoClienteB2B" integer NOT NULL,
    "bfu_Nome" text,
    "bfu_NumeroLavagens" smallint NOT NULL DEFAULT 0,
    "bfu_DataUltimaLavagem" timestamp
);

CREATE TABLE "B2BUniforme" (
    "bun_Codigo" integer PRIMARY KEY,
    "bun_CodigoBarras" text,
    "bun_CodigoFuncionario" integer NOT NULL,
    "bun_Quantidade" integer NOT NULL DEFAULT 0,
    "bun_CodigoMarca" integer,
    "bun_CodigoTamanho" integer,
    "bun_CodigoCor" integer,
    "bun_Comentario" text
);

CREATE TABLE "B2BClaim" (
    "Cla_Id" bigint PRIMARY KEY,
    "Cla_ShopCode" integer NOT NULL,
    "Cla_CustomerCode" integer NOT NULL,
    "Cla_Description" text
);

CREATE TABLE "B2BClaimArticleCategory" (
    "Clc_ClaimId" bigint NOT NULL REFERENCES "B2BClaim" ("Cla_Id"),
    "Clc_ArticleCategoryId" integer NOT NULL,
    "Clc_Quantity" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("Clc_ClaimId", "Clc_ArticleCategoryId")
);

CREATE TABLE "OrderCustomers" (
    "ID" integer PRIMARY KEY,
    "Name" text
);

CREATE TABLE "Orders" (
    "ID" integer PRIMARY KEY,
    "ShopCode" integer NOT NULL,
    "OrderCustomerID" integer,
    "TypeConveyor" text,
    "ExternalCode" text
);

CREATE TABLE "Covers" (
    "ID" integer PRIMARY KEY,
    "OrderID" integer NOT NULL,
    "Description" text
);

CREATE TABLE "OrdersDetails" (
    "ID" integer PRIMARY KEY,
    "OrderID" integer NOT NULL,
    "Description" text,
    "Quantity" integer NOT NULL DEFAULT 0
);

CREATE TABLE "Delivery" (
    "dlv_CodigoLoja" integer NOT NULL,
    "dlv_Codigo" integer NOT NULL,
    "dlv_NumeroTicket" integer,
    "dlv_Endereco" text,
    "dlv_DataEntrega" timestamp,
    PRIMARY KEY ("dlv_CodigoLoja", "dlv_Codigo")
);

CREATE TABLE "Orcamento" (
    "orc_CodigoLoja" integer NOT NULL,
    "orc_Numero" integer NOT NULL,
    "orc_Data" timestamp NOT NULL,
    "orc_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("orc_CodigoLoja", "orc_Numero")
);

CREATE TABLE "OrcamentoObservacao" (
    "oob_CodigoLoja" integer NOT NULL,
    "oob_NumeroOrcamento" integer NOT NULL,
    "oob_Item" integer NOT NULL,
    "oob_Observacao" text,
    PRIMARY KEY ("oob_CodigoLoja", "oob_NumeroOrcamento", "oob_Item")
);

CREATE TABLE "OrcamentoPeca" (
    "orp_CodigoLoja" integer NOT NULL,
    "orp_NumeroOrcamento" integer NOT NULL,
    "orp_Item" integer NOT NULL,
    "orp_CodigoPeca" integer NOT NULL,
    "orp_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("orp_CodigoLoja", "orp_NumeroOrcamento", "orp_Item")
);

CREATE TABLE "OrcamentoPecaAdicional" (
    "opa_CodigoLoja" integer NOT NULL,
    "opa_NumeroOrcamento" integer NOT NULL,
    "opa_ItemPeca" integer NOT NULL,
    "opa_Item" integer NOT NULL,
    "opa_CodigoPecaAdicional" integer NOT NULL,
    PRIMARY KEY ("opa_CodigoLoja", "opa_NumeroOrcamento", "opa_ItemPeca", "opa_Item")
);

CREATE TABLE "OrcamentoPecaServico" (
    "ops_CodigoLoja" integer NOT NULL,
    "ops_NumeroOrcamento" integer NOT NULL,
    "ops_ItemPeca" integer NOT NULL,
    "ops_Item" integer NOT NULL,
    "ops_CodigoServico" integer NOT NULL,
    "ops_Valor" numeric NOT NULL DEFAULT 0,
    PRIMARY KEY ("ops_CodigoLoja", "ops_NumeroOrcamento", "ops_ItemPeca", "ops_Item")
);

CREATE TABLE "OrcamentoProduto" (
    "opr_CodigoLoja" integer NOT NULL,
    "opr_NumeroOrcamento" integer NOT NULL,
    "opr_Item" integer NOT NULL,
    "opr_CodigoProduto" integer NOT NULL,
    "opr_Quantidade" integer NOT NULL DEFAULT 0,
    PRIMARY KEY ("opr_CodigoLoja", "opr_NumeroOrcamento", "opr_Item")
);

-- The B2B customers of a country for a shop: with i_atualizados = 0 those the shop has no local
-- code for, otherwise those changed since the shop last stored them
CREATE FUNCTION "pWS_Synchro_NewClientB2B"(i_codigoLoja integer, i_codigoPais integer, i_atualizados integer)
RETURNS TABLE ("bcl_Codigo" integer, "bcl_Nome" text, "bcl_CodigoLocal" integer)
LANGUAGE sql AS $$
    SELECT c."bcl_Codigo", c."bcl_Nome", l."bcl_CodigoLocal"
    FROM "B2BCliente" c
    LEFT JOIN "B2BClienteLoja" l ON l."bcl_Codigo" = c."bcl_Codigo" AND l."bcl_CodigoLoja" = i_codigoLoja
    WHERE c."bcl_CodigoPais" = i_codigoPais
      AND CASE WHEN i_atualizados = 0 THEN l."bcl_Codigo" IS NULL
               ELSE l."bcl_DataSincronizacao" < c."bcl_DataAlteracao" END
    ORDER BY c."bcl_Codigo"
$$;
