-- Catalogue: the rows that the shops take down

-- Service groups of a country
CREATE TABLE "ServicoGrupo" (
    "sgr_Codigo" integer PRIMARY KEY,
    "sgr_CodigoPais" integer NOT NULL DEFAULT 0
);

-- Services of a country
CREATE TABLE "Servico" (
    "srv_Codigo" integer PRIMARY KEY,
    "srv_CodigoPais" integer NOT NULL DEFAULT 0,
    "srv_Descricao" text
);

-- Articles of a country
CREATE TABLE "Peca" (
    "pec_Codigo" integer PRIMARY KEY,
    "pec_CodigoPais" integer NOT NULL DEFAULT 0,
    "pec_Descricao" text
);

-- Article families of a country
CREATE TABLE "PecaFamilia" (
    "pfa_Codigo" integer PRIMARY KEY,
    "pfa_CodigoPais" integer NOT NULL DEFAULT 0
);

-- Products of a country
CREATE TABLE "Produto" (
    "pro_Codigo" integer PRIMARY KEY,
    "pro_CodigoPais" integer NOT NULL DEFAULT 0,
    "pro_Descricao" text
);

-- Product groups
CREATE TABLE "ProdutoGrupo" ("pgr_Codigo" integer PRIMARY KEY);

-- Product subgroups
CREATE TABLE "ProdutoSubGrupo" ("psg_Codigo" integer PRIMARY KEY);

-- Product brands
CREATE TABLE "ProdutoMarca" ("pma_Codigo" integer PRIMARY KEY);

-- Lines of the service price lists
CREATE TABLE "TabelaPrecoServico" (
    "tps_Codigo" integer PRIMARY KEY,
    "tps_CodigoTabela" integer NOT NULL DEFAULT 0,
    "tps_Preco" numeric NOT NULL DEFAULT 0
);

-- Product prices
CREATE TABLE "TabelaPrecoProduto" (
    "tpo_Codigo" integer PRIMARY KEY,
    "tpo_Preco" numeric NOT NULL DEFAULT 0
);

-- Prices by the kilo
CREATE TABLE "TabelaPrecoKilo" (
    "tpk_Codigo" integer PRIMARY KEY,
    "tpk_Preco" numeric NOT NULL DEFAULT 0
);

-- Kit prices
CREATE TABLE "TabelaPrecoKit" (
    "tpt_Codigo" integer PRIMARY KEY,
    "tpt_Preco" numeric NOT NULL DEFAULT 0
);

-- Order of the articles in the price lists of a country
CREATE TABLE "TabelaPrecoServicoOrdenacaoPeca" (
    "tso_Codigo" integer PRIMARY KEY,
    "tso_CodigoPais" integer NOT NULL DEFAULT 0
);

-- Additional articles (the same for every shop)
CREATE TABLE "PecaAdicional" ("pad_Codigo" integer PRIMARY KEY);

-- Tags that the shops give their articles
CREATE TABLE "TagsArticles" (
    "tga_Codigo" serial PRIMARY KEY,
    "tga_CodigoLoja" integer NOT NULL DEFAULT 0,
    "tga_CodigoPeca" integer NOT NULL DEFAULT 0,
    "tga_Tag" text
);

-- Equipment
CREATE TABLE "Equipamento" ("eqp_Codigo" integer PRIMARY KEY);

-- Printers
CREATE TABLE "Impressora" ("imp_Codigo" integer PRIMARY KEY);

-- External software of the shops
CREATE TABLE "UnidadeSoftwareExterno" ("use_Codigo" integer PRIMARY KEY);

-- E-mail recipients
CREATE TABLE "EmailDestinatario" ("emd_Codigo" integer PRIMARY KEY);

-- E-mail domains
CREATE TABLE "DominioEmail" ("dem_Codigo" integer PRIMARY KEY);

-- Post codes of the cities
CREATE TABLE "CEPCidade" ("cep_Codigo" integer PRIMARY KEY);
