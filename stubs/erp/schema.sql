-- Stand-in for the ERP's SQL Server database (SQL Server can't run here; MariaDB stands in):
-- only the tables and columns that the program and the ERP automation stand-in read, named as the code names them.
CREATE TABLE adr__Ewid (adr_Id INT PRIMARY KEY, adr_IdObiektu INT NOT NULL, adr_TypAdresu INT NOT NULL,
  adr_Nazwa VARCHAR(50) NOT NULL, adr_NazwaPelna VARCHAR(255) NOT NULL, adr_Symbol VARCHAR(20) NOT NULL,
  adr_Ulica VARCHAR(60) NOT NULL, adr_Kod VARCHAR(10) NOT NULL, adr_Miejscowosc VARCHAR(40) NOT NULL, adr_NIP VARCHAR(20) NOT NULL);
-- Own company: adr_Id = 1, adr_IdObiektu = 1, adr_TypAdresu = 8; contractors: adr_TypAdresu = 1.
CREATE VIEW Adr_Adresy AS SELECT adr_IdObiektu AS knt_numer, adr_TypAdresu, adr_Nazwa AS Nazwa, adr_Ulica AS Ulica,
  adr_Kod AS NrSeryjny, adr_Miejscowosc AS Wojewodztwo FROM adr__Ewid;
CREATE TABLE Ban_Rachunki (KnbLp INT AUTO_INCREMENT PRIMARY KEY, IdObiektu INT NOT NULL, Numer VARCHAR(40) NOT NULL);
CREATE TABLE tw__Towar (tw_Id INT PRIMARY KEY, tw_Symbol VARCHAR(20) NOT NULL, tw_Nazwa VARCHAR(50) NOT NULL, tw_Rodzaj INT NOT NULL);
CREATE TABLE dok__Dokument (id INT PRIMARY KEY, numerPelny VARCHAR(30) NOT NULL, idOdbiorcy INT NOT NULL, data DATETIME NOT NULL);
CREATE TABLE dok_Pozycja (idPozycji INT PRIMARY KEY, idDokumentu INT NOT NULL, idTowaru INT NOT NULL,
  Pozycja VARCHAR(255) NOT NULL, Opis VARCHAR(255) NOT NULL);
-- nzf_Typ: 1 receivable, 2 liability (paid by transfer); nzf_Wartosc: amount still to pay.
CREATE TABLE nz__Finanse (nzf_Id INT AUTO_INCREMENT PRIMARY KEY, nzf_IdObiektu INT NOT NULL, nzf_Typ INT NOT NULL,
  nzf_NumerPelny VARCHAR(30) NOT NULL, nzf_Data DATETIME NOT NULL, nzf_TerminPlatnosci DATETIME NOT NULL,
  nzf_WartoscPierwotna DECIMAL(18,2) NOT NULL, nzf_Wartosc DECIMAL(18,2) NOT NULL);
CREATE TABLE pd_Uzytkownik (uz_Id INT PRIMARY KEY, uz_Identyfikator VARCHAR(20) NOT NULL, uz_Imie VARCHAR(30) NOT NULL,
  uz_Nazwisko VARCHAR(30) NOT NULL, uz_Haslo VARCHAR(30) NOT NULL);
CREATE TABLE fl__Flagi (flg_Id INT PRIMARY KEY, flg_Text VARCHAR(30) NOT NULL, flg_IdGrupy INT NOT NULL);
CREATE TABLE fl_Wartosc (flw_IdObiektu INT NOT NULL, flw_IdFlagi INT NOT NULL, flw_IdGrupyFlag INT NOT NULL,
  flw_Komentarz VARCHAR(255) NOT NULL, PRIMARY KEY (flw_IdObiektu, flw_IdGrupyFlag));
CREATE TABLE zst__Ewid (zst_Id INT AUTO_INCREMENT PRIMARY KEY, zst_Typ INT NOT NULL, zst_Opis VARCHAR(255) NOT NULL, zst_Tresc TEXT NOT NULL);
-- Bank operations and their settlements, written by the ERP automation stand-in (stubs/InsERT).
CREATE TABLE nz_OperacjaBankowa (obk_Id INT AUTO_INCREMENT PRIMARY KEY, obk_Typ INT NOT NULL, obk_IdRachunku INT NOT NULL,
  obk_Data DATETIME NOT NULL, obk_IdObiektu INT NOT NULL, obk_Kwota DECIMAL(18,2) NOT NULL, obk_Tytul VARCHAR(255) NOT NULL);
CREATE TABLE nz_Rozliczenie (roz_Id INT AUTO_INCREMENT PRIMARY KEY, roz_IdOperacji INT NOT NULL, roz_IdDokumentu INT NOT NULL,
  roz_Kwota DECIMAL(18,2) NOT NULL);
-- OBJECT_ID(name): a number identifying the current instance of table `name` (its creation time).
CREATE FUNCTION OBJECT_ID(name VARCHAR(128)) RETURNS BIGINT READS SQL DATA
  RETURN (SELECT UNIX_TIMESTAMP(CREATE_TIME) FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = name);
