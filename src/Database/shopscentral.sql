-- Shops-central database: the units (shops) with their country, and the VAT rates per country and province
CREATE TABLE "Unidade" (
    "uni_Codigo" integer PRIMARY KEY,
    "uni_CodigoFranquia" integer NOT NULL
);
CREATE TABLE "VATType" (
    "vtt_ID" integer PRIMARY KEY
);
CREATE TABLE "VAT" (
    "vat_IDCountry" integer NOT NULL,
    "vat_IDProvince" integer NOT NULL,
    "vat_IDType" integer NOT NULL REFERENCES "VATType",
    "vat_Value" numeric(9,4) NOT NULL,
    PRIMARY KEY ("vat_IDCountry", "vat_IDProvince", "vat_IDType")
);
