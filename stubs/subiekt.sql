-- Stand-in for Subiekt GT's SQL Server database: the tables and columns that src/'s SQL and the
-- InsERT stand-in read (Subiekt GT's own names), with a small sample firm.
SET NAMES utf8mb4;

CREATE TABLE adr__Ewid (adr_Id INT PRIMARY KEY, adr_TypAdresu INT NOT NULL, adr_Nazwa VARCHAR(255) NOT NULL, adr_NIP VARCHAR(20) NOT NULL DEFAULT '');
CREATE TABLE sl_Magazyn (mag_Id INT PRIMARY KEY, mag_Symbol VARCHAR(3) NOT NULL, mag_Nazwa VARCHAR(50) NOT NULL, mag_Glowny TINYINT(1) NOT NULL);
CREATE TABLE sl_GrupaTw (grt_Id INT PRIMARY KEY, grt_Nazwa VARCHAR(50) NOT NULL);
CREATE TABLE sl_CechaTw (ctw_Id INT PRIMARY KEY, ctw_Nazwa VARCHAR(50) NOT NULL);
CREATE TABLE sl_StawkaVAT (vat_Id INT PRIMARY KEY, vat_Nazwa VARCHAR(10) NOT NULL, vat_Stawka DECIMAL(5,2) NOT NULL);
CREATE TABLE kh__Kontrahent (kh_Id INT PRIMARY KEY, kh_Symbol VARCHAR(20) NOT NULL);
CREATE TABLE tw_Parametr (twp_Id INT PRIMARY KEY,
  twp_Nazwa1 VARCHAR(50), twp_Nazwa2 VARCHAR(50), twp_Nazwa3 VARCHAR(50), twp_Nazwa4 VARCHAR(50),
  twp_Nazwa5 VARCHAR(50), twp_Nazwa6 VARCHAR(50), twp_Nazwa7 VARCHAR(50), twp_Nazwa8 VARCHAR(50),
  twp_NazwaCeny1 VARCHAR(50), twp_NazwaCeny2 VARCHAR(50), twp_NazwaCeny3 VARCHAR(50), twp_NazwaCeny4 VARCHAR(50), twp_NazwaCeny5 VARCHAR(50),
  twp_NazwaCeny6 VARCHAR(50), twp_NazwaCeny7 VARCHAR(50), twp_NazwaCeny8 VARCHAR(50), twp_NazwaCeny9 VARCHAR(50), twp_NazwaCeny10 VARCHAR(50));
CREATE TABLE tw__Towar (tw_Id INT PRIMARY KEY, tw_Symbol VARCHAR(20) NOT NULL, tw_Nazwa VARCHAR(50) NOT NULL,
  tw_Opis VARCHAR(255) NOT NULL DEFAULT '', tw_Charakter TEXT NULL, tw_IdGrupa INT NULL, tw_Uwagi VARCHAR(255) NOT NULL DEFAULT '',
  tw_DostSymbol VARCHAR(20) NOT NULL DEFAULT '', tw_IdPodstDostawca INT NULL, tw_IdProducenta INT NULL,
  tw_JednMiary VARCHAR(10) NOT NULL DEFAULT 'szt.', tw_IdVatSp INT NOT NULL DEFAULT 1, tw_PodstKodKresk VARCHAR(20) NULL,
  tw_Masa DECIMAL(19,4) NULL, tw_Objetosc DECIMAL(19,4) NULL,
  tw_Pole1 VARCHAR(50) NOT NULL DEFAULT '', tw_Pole2 VARCHAR(50) NOT NULL DEFAULT '', tw_Pole3 VARCHAR(50) NOT NULL DEFAULT '', tw_Pole4 VARCHAR(50) NOT NULL DEFAULT '',
  tw_Pole5 VARCHAR(50) NOT NULL DEFAULT '', tw_Pole6 VARCHAR(50) NOT NULL DEFAULT '', tw_Pole7 VARCHAR(50) NOT NULL DEFAULT '', tw_Pole8 VARCHAR(50) NOT NULL DEFAULT '',
  tw_Zablokowany TINYINT(1) NOT NULL DEFAULT 0, tw_SklepInternet TINYINT(1) NOT NULL DEFAULT 0,
  tw_SerwisAukcyjny TINYINT(1) NOT NULL DEFAULT 0, tw_SprzedazMobilna TINYINT(1) NOT NULL DEFAULT 0);
CREATE TABLE tw_Cena (tc_Id INT AUTO_INCREMENT PRIMARY KEY, tc_IdTowar INT NOT NULL,
  tc_CenaNetto0 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto1 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto2 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaNetto3 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto4 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto5 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaNetto6 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto7 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto8 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaNetto9 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaNetto10 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaBrutto1 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto2 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto3 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaBrutto4 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto5 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto6 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaBrutto7 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto8 DECIMAL(19,4) NOT NULL DEFAULT 0, tc_CenaBrutto9 DECIMAL(19,4) NOT NULL DEFAULT 0,
  tc_CenaBrutto10 DECIMAL(19,4) NOT NULL DEFAULT 0);
CREATE TABLE tw_Stan (st_TowId INT NOT NULL, st_MagId INT NOT NULL, st_Stan DECIMAL(19,4) NOT NULL DEFAULT 0, st_StanRez DECIMAL(19,4) NOT NULL DEFAULT 0, PRIMARY KEY (st_TowId, st_MagId));
CREATE TABLE tw_CechaTw (cht_Id INT AUTO_INCREMENT PRIMARY KEY, cht_IdTowar INT NOT NULL, cht_IdCecha INT NOT NULL);

INSERT INTO adr__Ewid VALUES (1, 8, 'Hurtownia Przykładowa Sp. z o.o.', '526-000-12-46'), (2, 1, 'Kontrahent', '111-111-11-11');
INSERT INTO sl_Magazyn VALUES (1, 'MAG', 'Magazyn główny', 1), (2, 'HUR', 'Magazyn hurtowy', 0);
INSERT INTO sl_GrupaTw VALUES (1, 'Narzędzia'), (2, 'Ogród');
INSERT INTO sl_CechaTw VALUES (1, 'Nowość'), (2, 'Promocja');
INSERT INTO sl_StawkaVAT VALUES (1, '23%', 23), (2, '8%', 8);
INSERT INTO kh__Kontrahent VALUES (1, 'DOSTAWCA-A'), (2, 'PRODUCENT-B');
INSERT INTO tw_Parametr (twp_Id, twp_Nazwa1, twp_Nazwa2, twp_NazwaCeny1, twp_NazwaCeny2, twp_NazwaCeny3)
  VALUES (1, 'Kolor', 'Rozmiar', 'Detaliczna', 'Hurtowa', 'Specjalna');

INSERT INTO tw__Towar (tw_Id, tw_Symbol, tw_Nazwa, tw_Opis, tw_Charakter, tw_IdGrupa, tw_Uwagi, tw_DostSymbol, tw_IdPodstDostawca, tw_IdProducenta,
  tw_IdVatSp, tw_PodstKodKresk, tw_Masa, tw_Objetosc, tw_Pole1, tw_Pole2, tw_Zablokowany, tw_SklepInternet, tw_SerwisAukcyjny, tw_SprzedazMobilna) VALUES
 (1, 'MLOTEK', 'Młotek stalowy', 'Młotek 500 g', 'Trzonek z drewna', 1, 'Hit', 'D-MLO', 1, 2, 1, '5901234123457', 0.5, 0.001, 'czarny', 'M', 0, 1, 0, 1),
 (2, 'WKRETARKA', 'Wkrętarka', 'Akumulatorowa', NULL, 1, '', 'D-WKR', 1, NULL, 1, NULL, 1.2, NULL, 'zielony', '', 0, 1, 1, 0),
 (3, 'GRABIE', 'Grabie', '', NULL, 2, '', '', NULL, NULL, 2, '5901234123464', NULL, NULL, '', '', 0, 0, 1, 0),
 (4, 'KOSIARKA', 'Kosiarka', 'Zablokowana', NULL, 2, '', '', NULL, NULL, 1, NULL, 20, 0.3, '', '', 1, 1, 1, 1),
 (5, 'LOPATA', 'Łopata', '', NULL, 2, '', '', NULL, 2, 2, NULL, 1.5, NULL, '', '', 0, 0, 0, 1),
 (6, 'PILA', 'Piła ręczna 20"', '', NULL, 1, '', '', NULL, NULL, 1, NULL, NULL, NULL, '', '', 0, 1, 0, 0),
 (7, 'SEKATOR', 'Sekator', '', NULL, NULL, '', '', NULL, NULL, 2, NULL, NULL, NULL, '', '', 0, 0, 0, 0),
 (8, 'WIADRO', 'Wiadro 10 l', '', NULL, 2, '', '', NULL, NULL, 1, NULL, NULL, NULL, '', '', 0, 1, 0, 0);
INSERT INTO tw_Cena (tc_IdTowar, tc_CenaNetto0, tc_CenaNetto1, tc_CenaBrutto1, tc_CenaNetto2, tc_CenaBrutto2, tc_CenaNetto3, tc_CenaBrutto3) VALUES
 (1, 20, 40, 49.20, 35, 43.05, 30, 36.90), (2, 200, 350, 430.50, 300, 369, 280, 344.40), (3, 15, 30, 32.40, 25, 27, 22, 23.76),
 (4, 900, 1500, 1845, 1300, 1599, 1200, 1476), (5, 25, 45, 48.60, 40, 43.20, 38, 41.04), (6, 30, 60, 73.80, 50, 61.50, 45, 55.35),
 (7, 18, 35, 37.80, 30, 32.40, 28, 30.24), (8, 8, 15, 18.45, 12, 14.76, 11, 13.53);
INSERT INTO tw_Stan VALUES (1, 1, 10, 2), (1, 2, 5, 0), (2, 1, 3, 5), (2, 2, 0, 0), (3, 1, 0, 0), (3, 2, 0, 0), (4, 1, 2, 0), (4, 2, 1, 0),
 (5, 1, 7, 0), (5, 2, 0, 0), (6, 1, 1, 0), (6, 2, 4, 1), (7, 1, 0, 0), (7, 2, 2, 0), (8, 1, 12, 0), (8, 2, 0, 0);
INSERT INTO tw_CechaTw (cht_IdTowar, cht_IdCecha) VALUES (1, 1), (2, 2), (5, 1), (6, 2);
