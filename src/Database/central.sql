-- Central database of a shop chain: the tables and columns that the service reads and writes
CREATE TABLE "Loja" (
    "loj_Codigo" integer PRIMARY KEY,
    "loj_Nome" text,
    "loj_ProvinceID" integer,
    "loj_VersaoSincronizador" text,
    "loj_NaoAtualizaVersao" char(1) NOT NULL DEFAULT 'N',
    "loj_VersaoAtendimento" text,
    "loj_VersaoAdministracaoLocal" text,
    "loj_VersaoPontoColetaDados" text,
    "loj_RecoveryModel" text,
    "loj_VersaoUltimaAtualizacao" integer NOT NULL DEFAULT 0,
    "loj_VersaoSQL" text,
    "loj_VersaoSO" text,
    "loj_VersaoBDLoja" text,
    "loj_DataUltimaAtualizacao" timestamp,
    "loj_EspacoDriveBD" double precision NOT NULL DEFAULT 0,
    "loj_CaminhoBD" text,
    "loj_VersaoFrameWork" text,
    "loj_TamanhoLDF" text,
    "loj_TamanhoBD" text
);

-- SQL scripts queued for the shops of a country
CREATE TABLE "TB_ScriptSQL" (
    "scr_Codigo" serial PRIMARY KEY,
    "scr_CodigoLoja" integer NOT NULL,
    "scr_CodigoPais" integer NOT NULL,
    "scr_Script" text
);

-- Tickets queued for a shop to synchronise
CREATE TABLE "TB_TicketToSynchro" (
    "tts_Codigo" serial PRIMARY KEY,
    "tts_CodigoLoja" integer NOT NULL,
    "tts_CodigoPais" integer NOT NULL,
    "tts_Numero" integer NOT NULL
);

CREATE TABLE "B2BCliente" (
    "bcl_Codigo" integer PRIMARY KEY,
    "bcl_FuncionarioControleNumeroLavagens" char(1) NOT NULL DEFAULT '0',
    "bcl_UnidadeManutencaoYN" integer NOT NULL DEFAULT 0,
    "bcl_UniformeControle" char(1) NOT NULL DEFAULT '0'
);

-- Download queue: the rows that a shop has to take down, by the prefix of their table and their code
CREATE TABLE "SincronizacaoLoja" (
    "sil_Codigo" bigserial PRIMARY KEY,
    "sil_CodigoLoja" integer NOT NULL DEFAULT 0,
    "sil_Prefixo" text,
    "sil_CodigoRegistro" text
);
