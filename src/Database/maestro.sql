-- Registry of shops that DataManagerMaestro reads: each shop's code, API key and central connection
CREATE TABLE "TB_Shop" (
    "shp_Codigo" integer PRIMARY KEY,
    "shp_ApiKey" text NOT NULL,
    "shp_ConnexionCentrale" text NOT NULL
);
