/*
 * Beyan database: tables, functions, procedures and the rows a new install needs.
 * Run it in a new, empty database (the one named by dbpath in App.config); batches are separated
 * by GO. The log database (LogDBName in App.config) is made from beyan_log.sql.
 * Database version 4 (SYS_PARAM VERSIYON / DBVER); update_3.sql and update_4.sql bring a
 * version 2 database to this one.
 * Audit columns: *_OLUSTURAN and *_OLUSTURMA are filled by their defaults; the code only reads them.
 */

-- Provinces; IL_KOD is the plate number
CREATE TABLE GEN_IL (
    IL_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    IL_KOD nvarchar(10) NOT NULL UNIQUE,
    IL_AD nvarchar(50) NOT NULL
)
GO

-- Districts; ILCE_KOD is unique over all provinces
CREATE TABLE GEN_ILCE (
    ILCE_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ILCE_KOD nvarchar(10) NOT NULL UNIQUE,
    ILCE_IL_KOD nvarchar(10) NOT NULL,
    ILCE_AD nvarchar(50) NOT NULL,
    ILCE_AKTIF int NOT NULL DEFAULT 1,
    ILCE_BOLGE_ID int NULL,
    ILCE_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    ILCE_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    ILCE_GUNCELLEYEN nvarchar(128) NULL,
    ILCE_GUNCELLEME datetime NULL,
    FOREIGN KEY (ILCE_IL_KOD) REFERENCES GEN_IL (IL_KOD)
)
GO

-- Tax offices and the province they are in
CREATE TABLE BEY_VD (
    VD_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VD_KOD nvarchar(10) NOT NULL UNIQUE,
    VD_AD nvarchar(100) NOT NULL,
    VD_IL_KOD nvarchar(10) NULL,
    VD_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    VD_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    VD_GUNCELLEYEN nvarchar(128) NULL,
    VD_GUNCELLEME datetime NULL,
    FOREIGN KEY (VD_IL_KOD) REFERENCES GEN_IL (IL_KOD)
)
GO

-- Chambers of the members; ODA_ID is written by the code, so it is no identity
CREATE TABLE GEN_ODALAR (
    ODA_ID int NOT NULL PRIMARY KEY,
    ODA_KOD nvarchar(10) NOT NULL UNIQUE,
    ODA_AD nvarchar(200) NOT NULL,
    ODA_KISA_AD nvarchar(50) NULL,
    ODA_ORTA_AD nvarchar(100) NULL,
    ODA_UZUN_AD nvarchar(255) NULL,
    ODA_PLAKA nvarchar(3) NOT NULL,
    ODA_TEOS_ID int NULL,
    ODA_AKTIF int NOT NULL DEFAULT 1,
    ODA_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    ODA_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    ODA_GUNCELLEYEN nvarchar(128) NULL,
    ODA_GUNCELLEME datetime NULL
)
GO

-- E-mail / SMS accounts
CREATE TABLE GEN_EPOSTA_PARAMS (
    EMAIL_PARAM_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    EMAIL_PARAM_AD nvarchar(100) NOT NULL,
    EMAIL_PARAM_TIP int NOT NULL,
    EMAIL_PARAM_SMS_TIP int NOT NULL,
    EMAIL_PARAM_SMTP_SERVER nvarchar(200) NOT NULL,
    EMAIL_PARAM_RAPOR_URL nvarchar(400) NULL,
    EMAIL_PARAM_PORT nvarchar(10) NOT NULL,
    EMAIL_PARAM_USER_NAME nvarchar(100) NOT NULL,
    EMAIL_PARAM_PASSWORD nvarchar(200) NOT NULL,
    EMAIL_PARAM_SMS_HEADER nvarchar(20) NULL,
    EMAIL_PARAM_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    EMAIL_PARAM_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    EMAIL_PARAM_GUNCELLEYEN nvarchar(128) NULL,
    EMAIL_PARAM_GUNCELLEME datetime NULL
)
GO

-- Members (meslek mensupları)
CREATE TABLE BEY_UYE (
    UYE_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UYE_AD nvarchar(100) NOT NULL,
    UYE_SOYAD nvarchar(100) NOT NULL,
    UYE_EPOSTA nvarchar(100) NOT NULL,
    UYE_GSM nvarchar(20) NOT NULL,
    UYE_ODA_KOD nvarchar(10) NOT NULL,
    UYE_ODA_SICIL_NO int NOT NULL,
    UYE_GIB_USER_NAME nvarchar(50) NULL,
    UYE_EMAIL_PARAM_ID int NULL,
    UYE_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    UYE_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    UYE_GUNCELLEYEN nvarchar(128) NULL,
    UYE_GUNCELLEME datetime NULL,
    FOREIGN KEY (UYE_ODA_KOD) REFERENCES GEN_ODALAR (ODA_KOD),
    FOREIGN KEY (UYE_EMAIL_PARAM_ID) REFERENCES GEN_EPOSTA_PARAMS (EMAIL_PARAM_ID)
)
GO

-- Taxpayers (mükellefler)
CREATE TABLE BEY_MUKELLEF (
    MKL_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MKL_UYE_ID int NOT NULL,
    MKL_VD_KOD nvarchar(10) NOT NULL,
    MKL_VD_NO nvarchar(20) NULL,
    MKL_UNVAN nvarchar(200) NOT NULL,
    MKL_TC_KIMLIK_NO nvarchar(11) NULL,
    MKL_SGK_NO nvarchar(30) NULL,
    MKL_GSM nvarchar(20) NULL,
    MKL_TEL nvarchar(20) NULL,
    MKL_EPOSTA nvarchar(100) NULL,
    MKL_ADRES nvarchar(200) NULL,
    MKL_ILCE_KOD nvarchar(10) NULL,
    MKL_IL_KOD nvarchar(10) NULL,
    MKL_PK nvarchar(10) NULL,
    MKL_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    MKL_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    MKL_GUNCELLEYEN nvarchar(128) NULL,
    MKL_GUNCELLEME datetime NULL,
    FOREIGN KEY (MKL_UYE_ID) REFERENCES BEY_UYE (UYE_ID),
    FOREIGN KEY (MKL_VD_KOD) REFERENCES BEY_VD (VD_KOD),
    FOREIGN KEY (MKL_ILCE_KOD) REFERENCES GEN_ILCE (ILCE_KOD),
    FOREIGN KEY (MKL_IL_KOD) REFERENCES GEN_IL (IL_KOD)
)
GO

-- Contracts of the taxpayers
CREATE TABLE BEY_SOZLESME (
    SOZ_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SOZ_MKL_ID int NOT NULL,
    SOZ_UYE_ID int NOT NULL,
    SOZ_NO nvarchar(20) NOT NULL,
    SOZ_BASLANGIC datetime NOT NULL,
    SOZ_BITIS datetime NULL,
    SOZ_DEFTER_TUTMA_TURU int NULL,
    SOZ_FAALIYET_ALANI nvarchar(100) NULL,
    SOZ_ISCI_SAYISI int NULL,
    SOZ_SUBE_SAYISI int NULL,
    SOZ_TEKLI_COKLU_KDV int NULL,
    SOZ_FAALIYET_DURUM int NULL,
    SOZ_UCRET decimal(18,2) NULL,
    SOZ_MUHTASAR_TIP int NULL,
    SOZ_DEFTER_TUR int NULL,
    SOZ_DEFTER_ONAY_TUR int NULL,
    SOZ_DEFTER_SAYFA_SAYI int NULL,
    SOZ_DEFTER_TASARIM_TUR int NULL,
    SOZ_MESLEK nvarchar(255) NULL,
    SOZ_TIC_SICIL_NO nvarchar(50) NULL,
    SOZ_NOTER_ID int NULL,
    SOZ_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    SOZ_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    SOZ_GUNCELLEYEN nvarchar(128) NULL,
    SOZ_GUNCELLEME datetime NULL,
    FOREIGN KEY (SOZ_MKL_ID) REFERENCES BEY_MUKELLEF (MKL_ID),
    FOREIGN KEY (SOZ_UYE_ID) REFERENCES BEY_UYE (UYE_ID)
)
GO

-- Declaration types; VK_AY<n> = 1 when the type is due for period month n
CREATE TABLE BEY_VERGI_KOD (
    VK_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    VK_KOD nvarchar(10) NOT NULL UNIQUE,
    VK_ACIKLAMA nvarchar(200) NOT NULL,
    VK_AY1 int NOT NULL,
    VK_AY2 int NOT NULL,
    VK_AY3 int NOT NULL,
    VK_AY4 int NOT NULL,
    VK_AY5 int NOT NULL,
    VK_AY6 int NOT NULL,
    VK_AY7 int NOT NULL,
    VK_AY8 int NOT NULL,
    VK_AY9 int NOT NULL,
    VK_AY10 int NOT NULL,
    VK_AY11 int NOT NULL,
    VK_AY12 int NOT NULL,
    VK_SON_GUN int NOT NULL,
    VK_KAC_AYLIK int NULL,
    VK_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    VK_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    VK_GUNCELLEYEN nvarchar(128) NULL,
    VK_GUNCELLEME datetime NULL
)
GO

-- Declarations expected under a contract
CREATE TABLE BEY_BEYAN (
    BEY_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BEY_SOZ_ID int NOT NULL,
    BEY_VK_KOD nvarchar(10) NOT NULL,
    BEY_DONEM_AY int NOT NULL,
    BEY_DONEM_YIL int NOT NULL,
    BEY_DURUM int NOT NULL,
    BEY_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    BEY_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    BEY_GUNCELLEYEN nvarchar(128) NULL,
    BEY_GUNCELLEME datetime NULL,
    FOREIGN KEY (BEY_SOZ_ID) REFERENCES BEY_SOZLESME (SOZ_ID),
    FOREIGN KEY (BEY_VK_KOD) REFERENCES BEY_VERGI_KOD (VK_KOD)
)
GO

-- Returns found on the tax portal, with their print / e-mail / SMS marks
CREATE TABLE BEY_SORGU (
    SORGU_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SORGU_UYE_ID int NOT NULL,
    SORGU_MKL_ID int NULL,
    SORGU_BEY_ID int NULL,
    SORGU_VK_KOD nvarchar(10) NOT NULL,
    SORGU_DONEM_AY int NOT NULL,
    SORGU_DONEM_YIL int NOT NULL,
    SORGU_DONEM_AY_BITIS int NOT NULL,
    SORGU_DONEM_YIL_BITIS int NOT NULL,
    SORGU_DONEM nvarchar(20) NULL,
    SORGU_MESAJ nvarchar(max) NULL,
    SORGU_VD nvarchar(100) NULL,
    SORGU_VNO nvarchar(20) NULL,
    SORGU_UNVAN nvarchar(255) NULL,
    SORGU_DURUM int NOT NULL,
    SORGU_BEYAN_ID nvarchar(50) NULL,
    SORGU_TAHAKKUK_ID nvarchar(50) NULL,
    SORGU_BEYAN_DURUM nvarchar(50) NULL,
    SORGU_GENEL_BILGI nvarchar(max) NULL,
    SORGU_DOSYA_AD nvarchar(400) NULL,
    SORGU_SMS bit NULL,
    SORGU_PRINT_BEYAN bit NULL,
    SORGU_PRINT_TAH bit NULL,
    SORGU_EPOSTA_BEYAN bit NULL,
    SORGU_EPOSTA_TAH bit NULL,
    SORGU_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    SORGU_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    SORGU_GUNCELLEYEN nvarchar(128) NULL,
    SORGU_GUNCELLEME datetime NULL,
    FOREIGN KEY (SORGU_UYE_ID) REFERENCES BEY_UYE (UYE_ID),
    FOREIGN KEY (SORGU_MKL_ID) REFERENCES BEY_MUKELLEF (MKL_ID),
    FOREIGN KEY (SORGU_BEY_ID) REFERENCES BEY_BEYAN (BEY_ID)
)
GO

-- Errors logged by ClsMessage and Gen.Lib.Exceptions
CREATE TABLE GEN_EXCEPTIONS (
    EX_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    EX_IP nvarchar(50) NULL,
    EX_HOST_NAME nvarchar(100) NULL,
    EX_CLASS_NAME nvarchar(200) NULL,
    EX_PROCEDURE nvarchar(200) NULL,
    EX_ERR_CODE int NULL,
    EX_MESSAGE nvarchar(max) NULL,
    EX_EXPLAIN nvarchar(max) NULL,
    EX_SQL nvarchar(max) NULL,
    EX_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    EX_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    EX_GUNCELLEYEN nvarchar(128) NULL,
    EX_GUNCELLEME datetime NULL
)
GO

-- Program parameters by section and key (the database version among them)
CREATE TABLE SYS_PARAM (
    PARAM_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PARAM_KEY nvarchar(100) NOT NULL,
    PARAM_VALUE nvarchar(400) NOT NULL,
    PARAM_USER_ID int NOT NULL DEFAULT 0,
    PARAM_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    PARAM_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    PARAM_GUNCELLEYEN nvarchar(128) NULL,
    PARAM_GUNCELLEME datetime NULL,
    PARAM_SECTION nvarchar(100) NOT NULL,
    UNIQUE (PARAM_SECTION, PARAM_KEY)
)
GO

-- Offices (chambers) of the Framework's users and groups
CREATE TABLE SYS_ODA (
    ODA_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ODA_KISA_ADI nvarchar(50) NOT NULL,
    ODA_DB_NAME nvarchar(100) NOT NULL,
    ODA_FIRMA_KART_ID int NULL,
    ODA_BASKAN_KISI_ID int NULL,
    ODA_SEKRETER_KISI_ID int NULL,
    ODA_AKTIF bit NULL,
    ODA_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    ODA_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    ODA_GUNCELLEYEN nvarchar(128) NULL,
    ODA_GUNCELLEME datetime NULL,
    ODA_UZUN_ADI nvarchar(255) NULL,
    ODA_REMOTEDB int NULL,
    ODA_IP nvarchar(50) NULL,
    ODA_PLAKA int NULL,
    ODA_ORTA_ADI nvarchar(100) NULL,
    ODA_SAYMAN_KISI_ID int NULL
)
GO

-- Units of an office
CREATE TABLE SYS_BIRIM (
    BIRIM_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BIRIM_UST_BIRIM_ID int NULL,
    BIRIM_ODA_ID int NOT NULL,
    BIRIM_AD nvarchar(100) NOT NULL,
    BIRIM_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    BIRIM_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    BIRIM_GUNCELLEYEN nvarchar(128) NULL,
    BIRIM_GUNCELLEME datetime NULL,
    FOREIGN KEY (BIRIM_UST_BIRIM_ID) REFERENCES SYS_BIRIM (BIRIM_ID),
    FOREIGN KEY (BIRIM_ODA_ID) REFERENCES SYS_ODA (ODA_ID)
)
GO

-- Program users: the columns of Sys.Lib.UsersBase (003) and Framework.yetki UsersBase (001).
-- Users saved by the program's user screen (003) belong to the one office, SYS_ODA 1.
CREATE TABLE SYS_USERS (
    USER_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    USER_LOGIN_NAME nvarchar(100) NOT NULL UNIQUE,
    USER_UYE_ID int NULL,
    USER_PASSWORD nvarchar(200) NULL,
    USER_AKTIF int NOT NULL DEFAULT 1,
    USER_YETKI_TIP int NOT NULL DEFAULT 0,
    USER_ODA_ID int NULL DEFAULT 1,
    USER_BIRIM_ID int NULL,
    USER_KISI_ID int NULL,
    USER_NOTLAR nvarchar(max) NULL,
    USER_REAL_NAME nvarchar(100) NULL,
    USER_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    USER_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    USER_GUNCELLEYEN nvarchar(128) NULL,
    USER_GUNCELLEME datetime NULL,
    FOREIGN KEY (USER_UYE_ID) REFERENCES BEY_UYE (UYE_ID)
)
GO

-- Staff; USER_KISI_ID points at PER_ID, PER_USER_ID back at the user
CREATE TABLE GEN_PERSONEL (
    PER_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PER_USER_ID int NULL,
    PER_AD nvarchar(100) NOT NULL,
    PER_SOYAD nvarchar(100) NOT NULL,
    FOREIGN KEY (PER_USER_ID) REFERENCES SYS_USERS (USER_ID)
)
GO

-- Permission groups of an office
CREATE TABLE SYS_GRUP (
    GRUP_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GRUP_ODA_ID int NOT NULL,
    GRUP_ADI nvarchar(50) NOT NULL,
    GRUP_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    GRUP_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    GRUP_GUNCELLEYEN nvarchar(128) NULL,
    GRUP_GUNCELLEME datetime NULL,
    FOREIGN KEY (GRUP_ODA_ID) REFERENCES SYS_ODA (ODA_ID)
)
GO

CREATE TABLE SYS_USER_GRUP (
    UG_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    UG_GRUP_ID int NOT NULL,
    UG_USER_ID int NOT NULL,
    UG_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    UG_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    UG_GUNCELLEYEN nvarchar(128) NULL,
    UG_GUNCELLEME datetime NULL,
    UNIQUE (UG_GRUP_ID, UG_USER_ID),
    FOREIGN KEY (UG_GRUP_ID) REFERENCES SYS_GRUP (GRUP_ID),
    FOREIGN KEY (UG_USER_ID) REFERENCES SYS_USERS (USER_ID)
)
GO

-- Permission items (tree); YT_PARENT_ID 0 is the root
CREATE TABLE SYS_YETKI_TANIM (
    YT_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    YT_PARENT_ID int NOT NULL DEFAULT 0,
    YT_KEY nvarchar(50) NULL,
    YT_ACIKLAMA nvarchar(100) NOT NULL,
    YT_TUR int NOT NULL
)
GO

-- Permissions: a user's row (YETKI_DEGER -2 / 2) or a group's row (-1 / 1) per item and type
CREATE TABLE SYS_YETKI (
    YETKI_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    YETKI_USER_ID int NULL,
    YETKI_GRUP_ID int NULL,
    YETKI_YETKI_TANIM_ID int NOT NULL,
    YETKI_TIP int NOT NULL,
    YETKI_DEGER int NOT NULL,
    FOREIGN KEY (YETKI_USER_ID) REFERENCES SYS_USERS (USER_ID),
    FOREIGN KEY (YETKI_GRUP_ID) REFERENCES SYS_GRUP (GRUP_ID),
    FOREIGN KEY (YETKI_YETKI_TANIM_ID) REFERENCES SYS_YETKI_TANIM (YT_ID)
)
GO

-- Descriptions of enum values, read by gen_getEnumDetayAciklama
CREATE TABLE GEN_ENUM_DETAY (
    ENUMDET_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ENUMDET_ENUM_ADI nvarchar(100) NOT NULL,
    ENUMDET_DEGER int NOT NULL,
    ENUMDET_ACIKLAMA nvarchar(200) NOT NULL,
    UNIQUE (ENUMDET_ENUM_ADI, ENUMDET_DEGER)
)
GO

CREATE TABLE GEN_PASSWORD (
    PASS_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    PASS_PASS nvarchar(200) NOT NULL,
    PASS_KISI_ID int NOT NULL,
    PASS_EPOSTA nvarchar(100) NULL,
    PASS_SIFRELI nvarchar(200) NULL,
    PASS_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    PASS_OLUSTURMA datetime NOT NULL DEFAULT GETDATE(),
    PASS_GUNCELLEYEN nvarchar(128) NULL,
    PASS_GUNCELLEME datetime NULL
)
GO

CREATE TABLE SYS_JOB (
    JOB_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    JOB_ADI nvarchar(100) NOT NULL,
    JOB_ACIKLAMA nvarchar(400) NULL
)
GO

CREATE TABLE SYS_JOB_LOG (
    LOG_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    LOG_JOB_ID int NOT NULL,
    LOG_DOSYA_AD nvarchar(400) NULL,
    LOG_DURUM int NOT NULL,
    LOG_MESAJ nvarchar(max) NULL,
    LOG_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    LOG_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    LOG_GUNCELLEYEN nvarchar(128) NULL,
    LOG_GUNCELLEME datetime NULL,
    FOREIGN KEY (LOG_JOB_ID) REFERENCES SYS_JOB (JOB_ID)
)
GO

CREATE TABLE SYS_TABLO (
    TABLO_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    TABLO_AD nvarchar(100) NOT NULL UNIQUE,
    TABLO_ACIKLAMA nvarchar(200) NOT NULL,
    TABLO_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    TABLO_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    TABLO_GUNCELLEYEN nvarchar(128) NULL,
    TABLO_GUNCELLEME datetime NULL
)
GO

CREATE TABLE SYS_TABLO_FIELD (
    FIELD_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    FIELD_TABLO_ID int NOT NULL,
    FIELD_AD nvarchar(100) NOT NULL,
    FIELD_ACIKLAMA nvarchar(200) NOT NULL,
    FIELD_SIRA int NOT NULL,
    FIELD_AKTIF bit NOT NULL,
    FIELD_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    FIELD_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    FIELD_GUNCELLEYEN nvarchar(128) NULL,
    FIELD_GUNCELLEME datetime NULL,
    FOREIGN KEY (FIELD_TABLO_ID) REFERENCES SYS_TABLO (TABLO_ID)
)
GO

CREATE TABLE SYS_GOREV_TIP (
    GOREV_TIP_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    GOREV_TIP_AD nvarchar(100) NOT NULL,
    GOREV_TIP_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    GOREV_TIP_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    GOREV_TIP_GUNCELLEYEN nvarchar(128) NULL,
    GOREV_TIP_GUNCELLEME datetime NULL
)
GO

CREATE TABLE SYS_BIRIM_UYE (
    BIRIMUYE_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    BIRIMUYE_BIRIM_ID int NULL,
    BIRIMUYE_GOREV_TIP_ID int NOT NULL,
    BIRIMUYE_TABLO_ID int NOT NULL,
    BIRIMUYE_KART_ID int NOT NULL,
    BIRIMUYE_AKTIF int NOT NULL,
    BIRIMUYE_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    BIRIMUYE_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    BIRIMUYE_GUNCELLEYEN nvarchar(128) NULL,
    BIRIMUYE_GUNCELLEME datetime NULL,
    BIRIMUYE_AD nvarchar(100) NULL,
    FOREIGN KEY (BIRIMUYE_BIRIM_ID) REFERENCES SYS_BIRIM (BIRIM_ID),
    FOREIGN KEY (BIRIMUYE_GOREV_TIP_ID) REFERENCES SYS_GOREV_TIP (GOREV_TIP_ID)
)
GO

-- Settings per user and key; came with version 3
CREATE TABLE GEN_SETTINGS (
    SETTINGS_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    SETTINGS_USER_ID int NOT NULL,
    SETTINGS_KEY nvarchar(100) NOT NULL,
    SETTINGS_VALUE nvarchar(max) NULL,
    SETTINGS_ACIKLAMA nvarchar(400) NULL,
    SETTINGS_OLUSTURAN nvarchar(128) NULL DEFAULT SUSER_SNAME(),
    SETTINGS_OLUSTURMA datetime NULL DEFAULT GETDATE(),
    SETTINGS_GUNCELLEYEN nvarchar(128) NULL,
    SETTINGS_GUNCELLEME datetime NULL,
    UNIQUE (SETTINGS_USER_ID, SETTINGS_KEY)
)
GO

-- Saved report criteria and their control values; came with version 4
CREATE TABLE SYS_RAP_KRIT (
    KRITER_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    KRITER_TABLO_ID int NOT NULL,
    KRITER_FORM_AD nvarchar(100) NOT NULL,
    KRITER_AD nvarchar(100) NOT NULL,
    KRITER_OLUSTURAN nvarchar(128) NOT NULL DEFAULT SUSER_SNAME(),
    KRITER_OLUSTURMA datetime NOT NULL DEFAULT GETDATE(),
    KRITER_GUNCELLEYEN nvarchar(128) NULL,
    KRITER_GUNCELLEME datetime NULL
)
GO

CREATE TABLE SYS_RAP_KRIT_DETAY (
    KRITDET_ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    KRITDET_HEADER_ID int NOT NULL,
    KRITDET_CTRL_NAME nvarchar(100) NOT NULL,
    KRITDET_CTRL_VALUE nvarchar(400) NOT NULL,
    KRITDET_OLUSTURAN nvarchar(128) NOT NULL DEFAULT SUSER_SNAME(),
    KRITDET_OLUSTURMA datetime NOT NULL DEFAULT GETDATE(),
    KRITDET_GUNCELLEYEN nvarchar(128) NULL,
    KRITDET_GUNCELLEME datetime NULL,
    KRITDET_LISTELENECEK_SAHA int NOT NULL,
    FOREIGN KEY (KRITDET_HEADER_ID) REFERENCES SYS_RAP_KRIT (KRITER_ID)
)
GO

-- Description of an enum value, e.g. ('YETKI_DURUMU', -2); NULL when there is none
CREATE FUNCTION dbo.gen_getEnumDetayAciklama (@enumAdi nvarchar(100), @deger int)
RETURNS nvarchar(200)
AS
BEGIN
    DECLARE @aciklama nvarchar(200)
    SELECT @aciklama = ENUMDET_ACIKLAMA FROM GEN_ENUM_DETAY
        WHERE ENUMDET_ENUM_ADI = @enumAdi AND ENUMDET_DEGER = @deger
    RETURN @aciklama
END
GO

-- Name and surname of a person; kind 1 is staff (GEN_PERSONEL), the only kind the code asks for.
-- The third argument is not used.
CREATE FUNCTION dbo.gen_getAdSoyad (@tip int, @kisiId int, @secenek int)
RETURNS nvarchar(200)
AS
BEGIN
    DECLARE @adSoyad nvarchar(200)
    IF @tip = 1
        SELECT @adSoyad = PER_AD + ' ' + PER_SOYAD FROM GEN_PERSONEL WHERE PER_ID = @kisiId
    RETURN @adSoyad
END
GO

-- A group's own state of an item and permission type: -1 denied, 1 granted, 0 undefined
CREATE FUNCTION dbo.yetki_getNesneYetkiGrup (@grupId int, @yetkiTanimId int, @tip int)
RETURNS int
AS
BEGIN
    DECLARE @deger int
    SELECT @deger = YETKI_DEGER FROM SYS_YETKI
        WHERE YETKI_GRUP_ID = @grupId AND YETKI_USER_ID IS NULL
          AND YETKI_YETKI_TANIM_ID = @yetkiTanimId AND YETKI_TIP = @tip
    IF @deger IS NULL
        SET @deger = 0
    RETURN @deger
END
GO

-- A user's state of an item and permission type. The user's own entry (-2 / 2) outranks the
-- groups'; without one, the user's groups decide (-1 when one of them denies, 1 when one grants).
CREATE FUNCTION dbo.yetki_getNesneYetkiUser (@userId int, @yetkiTanimId int, @tip int)
RETURNS int
AS
BEGIN
    DECLARE @deger int
    SELECT @deger = YETKI_DEGER FROM SYS_YETKI
        WHERE YETKI_USER_ID = @userId
          AND YETKI_YETKI_TANIM_ID = @yetkiTanimId AND YETKI_TIP = @tip
    IF @deger IS NULL OR @deger = 0
    BEGIN
        SELECT @deger = MIN(YETKI_DEGER) FROM SYS_YETKI, SYS_USER_GRUP
            WHERE UG_USER_ID = @userId AND YETKI_GRUP_ID = UG_GRUP_ID AND YETKI_USER_ID IS NULL
              AND YETKI_YETKI_TANIM_ID = @yetkiTanimId AND YETKI_TIP = @tip AND YETKI_DEGER <> 0
        IF @deger IS NULL
            SET @deger = 0
    END
    RETURN @deger
END
GO

-- A user's state of the item with the given key (YT_KEY); 0 when there is no such item
CREATE FUNCTION dbo.yetki_getNesneYetkiDeger (@userId int, @key nvarchar(50), @tip int)
RETURNS int
AS
BEGIN
    DECLARE @yetkiTanimId int
    DECLARE @deger int
    SET @deger = 0
    SELECT @yetkiTanimId = YT_ID FROM SYS_YETKI_TANIM WHERE YT_KEY = @key
    IF @yetkiTanimId IS NOT NULL
        SET @deger = dbo.yetki_getNesneYetkiUser(@userId, @yetkiTanimId, @tip)
    RETURN @deger
END
GO

-- 1 when the user holds the permission of the given key and type, else 0
CREATE FUNCTION dbo.yetki_getNesneYetki (@userId int, @key nvarchar(50), @tip int)
RETURNS int
AS
BEGIN
    DECLARE @sonuc int
    SET @sonuc = 0
    IF dbo.yetki_getNesneYetkiDeger(@userId, @key, @tip) > 0
        SET @sonuc = 1
    RETURN @sonuc
END
GO

-- Stores the state of an item and type for a user (when @userID is not 0) or for a group;
-- answers one row holding the permission's YETKI_ID.
CREATE PROCEDURE dbo.yetki_kaydet @userID int, @grupID int, @yetkiTanimID int, @tip int, @deger int
AS
BEGIN
    DECLARE @yetkiId int
    IF @userID <> 0
    BEGIN
        SELECT @yetkiId = YETKI_ID FROM SYS_YETKI
            WHERE YETKI_USER_ID = @userID AND YETKI_YETKI_TANIM_ID = @yetkiTanimID AND YETKI_TIP = @tip
        IF @yetkiId IS NULL
        BEGIN
            INSERT INTO SYS_YETKI (YETKI_USER_ID, YETKI_GRUP_ID, YETKI_YETKI_TANIM_ID, YETKI_TIP, YETKI_DEGER)
                VALUES (@userID, NULL, @yetkiTanimID, @tip, @deger)
            SET @yetkiId = SCOPE_IDENTITY()
        END
        ELSE
            UPDATE SYS_YETKI SET YETKI_DEGER = @deger WHERE YETKI_ID = @yetkiId
    END
    ELSE
    BEGIN
        SELECT @yetkiId = YETKI_ID FROM SYS_YETKI
            WHERE YETKI_GRUP_ID = @grupID AND YETKI_USER_ID IS NULL
              AND YETKI_YETKI_TANIM_ID = @yetkiTanimID AND YETKI_TIP = @tip
        IF @yetkiId IS NULL
        BEGIN
            INSERT INTO SYS_YETKI (YETKI_USER_ID, YETKI_GRUP_ID, YETKI_YETKI_TANIM_ID, YETKI_TIP, YETKI_DEGER)
                VALUES (NULL, @grupID, @yetkiTanimID, @tip, @deger)
            SET @yetkiId = SCOPE_IDENTITY()
        END
        ELSE
            UPDATE SYS_YETKI SET YETKI_DEGER = @deger WHERE YETKI_ID = @yetkiId
    END
    SELECT @yetkiId AS YETKI_ID
END
GO

-- Keys of the items the user may see (type 0, VISIBLE), in column keyi
CREATE PROCEDURE dbo.yetki_getAll @userID int
AS
BEGIN
    SELECT YT_KEY AS keyi FROM SYS_YETKI_TANIM
        WHERE YT_KEY IS NOT NULL AND dbo.yetki_getNesneYetkiUser(@userID, YT_ID, 0) > 0
END
GO

-- Role that User.CreateSqlUser gives each new login (sp_adduser ..., 'ODA_USER')
CREATE ROLE ODA_USER
GO
GRANT SELECT, INSERT, UPDATE, DELETE, EXECUTE TO ODA_USER
GO

-- ==== Rows a new install needs ====

-- Provinces (IL_KOD is the plate number)
INSERT INTO GEN_IL (IL_KOD, IL_AD) VALUES
    (N'01', N'Adana'),
    (N'02', N'Adıyaman'),
    (N'03', N'Afyonkarahisar'),
    (N'04', N'Ağrı'),
    (N'05', N'Amasya'),
    (N'06', N'Ankara'),
    (N'07', N'Antalya'),
    (N'08', N'Artvin'),
    (N'09', N'Aydın'),
    (N'10', N'Balıkesir'),
    (N'11', N'Bilecik'),
    (N'12', N'Bingöl'),
    (N'13', N'Bitlis'),
    (N'14', N'Bolu'),
    (N'15', N'Burdur'),
    (N'16', N'Bursa'),
    (N'17', N'Çanakkale'),
    (N'18', N'Çankırı'),
    (N'19', N'Çorum'),
    (N'20', N'Denizli'),
    (N'21', N'Diyarbakır'),
    (N'22', N'Edirne'),
    (N'23', N'Elazığ'),
    (N'24', N'Erzincan'),
    (N'25', N'Erzurum'),
    (N'26', N'Eskişehir'),
    (N'27', N'Gaziantep'),
    (N'28', N'Giresun'),
    (N'29', N'Gümüşhane'),
    (N'30', N'Hakkari'),
    (N'31', N'Hatay'),
    (N'32', N'Isparta'),
    (N'33', N'Mersin'),
    (N'34', N'İstanbul'),
    (N'35', N'İzmir'),
    (N'36', N'Kars'),
    (N'37', N'Kastamonu'),
    (N'38', N'Kayseri'),
    (N'39', N'Kırklareli'),
    (N'40', N'Kırşehir'),
    (N'41', N'Kocaeli'),
    (N'42', N'Konya'),
    (N'43', N'Kütahya'),
    (N'44', N'Malatya'),
    (N'45', N'Manisa'),
    (N'46', N'Kahramanmaraş'),
    (N'47', N'Mardin'),
    (N'48', N'Muğla'),
    (N'49', N'Muş'),
    (N'50', N'Nevşehir'),
    (N'51', N'Niğde'),
    (N'52', N'Ordu'),
    (N'53', N'Rize'),
    (N'54', N'Sakarya'),
    (N'55', N'Samsun'),
    (N'56', N'Siirt'),
    (N'57', N'Sinop'),
    (N'58', N'Sivas'),
    (N'59', N'Tekirdağ'),
    (N'60', N'Tokat'),
    (N'61', N'Trabzon'),
    (N'62', N'Tunceli'),
    (N'63', N'Şanlıurfa'),
    (N'64', N'Uşak'),
    (N'65', N'Van'),
    (N'66', N'Yozgat'),
    (N'67', N'Zonguldak'),
    (N'68', N'Aksaray'),
    (N'69', N'Bayburt'),
    (N'70', N'Karaman'),
    (N'71', N'Kırıkkale'),
    (N'72', N'Batman'),
    (N'73', N'Şırnak'),
    (N'74', N'Bartın'),
    (N'75', N'Ardahan'),
    (N'76', N'Iğdır'),
    (N'77', N'Yalova'),
    (N'78', N'Karabük'),
    (N'79', N'Kilis'),
    (N'80', N'Osmaniye'),
    (N'81', N'Düzce')
GO

-- Districts: every district of İstanbul, Ankara, İzmir and Bursa; central ones of the other provinces
INSERT INTO GEN_ILCE (ILCE_KOD, ILCE_IL_KOD, ILCE_AD, ILCE_AKTIF) VALUES
    (N'0101', N'01', N'Seyhan', 1),
    (N'0102', N'01', N'Yüreğir', 1),
    (N'0103', N'01', N'Çukurova', 1),
    (N'0104', N'01', N'Sarıçam', 1),
    (N'0201', N'02', N'Merkez', 1),
    (N'0301', N'03', N'Merkez', 1),
    (N'0401', N'04', N'Merkez', 1),
    (N'0501', N'05', N'Merkez', 1),
    (N'0601', N'06', N'Akyurt', 1),
    (N'0602', N'06', N'Altındağ', 1),
    (N'0603', N'06', N'Ayaş', 1),
    (N'0604', N'06', N'Bala', 1),
    (N'0605', N'06', N'Beypazarı', 1),
    (N'0606', N'06', N'Çamlıdere', 1),
    (N'0607', N'06', N'Çankaya', 1),
    (N'0608', N'06', N'Çubuk', 1),
    (N'0609', N'06', N'Elmadağ', 1),
    (N'0610', N'06', N'Etimesgut', 1),
    (N'0611', N'06', N'Evren', 1),
    (N'0612', N'06', N'Gölbaşı', 1),
    (N'0613', N'06', N'Güdül', 1),
    (N'0614', N'06', N'Haymana', 1),
    (N'0615', N'06', N'Kahramankazan', 1),
    (N'0616', N'06', N'Kalecik', 1),
    (N'0617', N'06', N'Keçiören', 1),
    (N'0618', N'06', N'Kızılcahamam', 1),
    (N'0619', N'06', N'Mamak', 1),
    (N'0620', N'06', N'Nallıhan', 1),
    (N'0621', N'06', N'Polatlı', 1),
    (N'0622', N'06', N'Pursaklar', 1),
    (N'0623', N'06', N'Sincan', 1),
    (N'0624', N'06', N'Şereflikoçhisar', 1),
    (N'0625', N'06', N'Yenimahalle', 1),
    (N'0701', N'07', N'Muratpaşa', 1),
    (N'0702', N'07', N'Konyaaltı', 1),
    (N'0703', N'07', N'Kepez', 1),
    (N'0801', N'08', N'Merkez', 1),
    (N'0901', N'09', N'Efeler', 1),
    (N'1001', N'10', N'Karesi', 1),
    (N'1002', N'10', N'Altıeylül', 1),
    (N'1101', N'11', N'Merkez', 1),
    (N'1201', N'12', N'Merkez', 1),
    (N'1301', N'13', N'Merkez', 1),
    (N'1401', N'14', N'Merkez', 1),
    (N'1501', N'15', N'Merkez', 1),
    (N'1601', N'16', N'Büyükorhan', 1),
    (N'1602', N'16', N'Gemlik', 1),
    (N'1603', N'16', N'Gürsu', 1),
    (N'1604', N'16', N'Harmancık', 1),
    (N'1605', N'16', N'İnegöl', 1),
    (N'1606', N'16', N'İznik', 1),
    (N'1607', N'16', N'Karacabey', 1),
    (N'1608', N'16', N'Keles', 1),
    (N'1609', N'16', N'Kestel', 1),
    (N'1610', N'16', N'Mudanya', 1),
    (N'1611', N'16', N'Mustafakemalpaşa', 1),
    (N'1612', N'16', N'Nilüfer', 1),
    (N'1613', N'16', N'Orhaneli', 1),
    (N'1614', N'16', N'Orhangazi', 1),
    (N'1615', N'16', N'Osmangazi', 1),
    (N'1616', N'16', N'Yenişehir', 1),
    (N'1617', N'16', N'Yıldırım', 1),
    (N'1701', N'17', N'Merkez', 1),
    (N'1801', N'18', N'Merkez', 1),
    (N'1901', N'19', N'Merkez', 1),
    (N'2001', N'20', N'Pamukkale', 1),
    (N'2002', N'20', N'Merkezefendi', 1),
    (N'2101', N'21', N'Bağlar', 1),
    (N'2102', N'21', N'Kayapınar', 1),
    (N'2103', N'21', N'Sur', 1),
    (N'2104', N'21', N'Yenişehir', 1),
    (N'2201', N'22', N'Merkez', 1),
    (N'2301', N'23', N'Merkez', 1),
    (N'2401', N'24', N'Merkez', 1),
    (N'2501', N'25', N'Yakutiye', 1),
    (N'2502', N'25', N'Palandöken', 1),
    (N'2503', N'25', N'Aziziye', 1),
    (N'2601', N'26', N'Odunpazarı', 1),
    (N'2602', N'26', N'Tepebaşı', 1),
    (N'2701', N'27', N'Şahinbey', 1),
    (N'2702', N'27', N'Şehitkamil', 1),
    (N'2801', N'28', N'Merkez', 1),
    (N'2901', N'29', N'Merkez', 1),
    (N'3001', N'30', N'Merkez', 1),
    (N'3101', N'31', N'Antakya', 1),
    (N'3201', N'32', N'Merkez', 1),
    (N'3301', N'33', N'Yenişehir', 1),
    (N'3302', N'33', N'Mezitli', 1),
    (N'3303', N'33', N'Toroslar', 1),
    (N'3304', N'33', N'Akdeniz', 1),
    (N'3401', N'34', N'Adalar', 1),
    (N'3402', N'34', N'Arnavutköy', 1),
    (N'3403', N'34', N'Ataşehir', 1),
    (N'3404', N'34', N'Avcılar', 1),
    (N'3405', N'34', N'Bağcılar', 1),
    (N'3406', N'34', N'Bahçelievler', 1),
    (N'3407', N'34', N'Bakırköy', 1),
    (N'3408', N'34', N'Başakşehir', 1),
    (N'3409', N'34', N'Bayrampaşa', 1),
    (N'3410', N'34', N'Beşiktaş', 1),
    (N'3411', N'34', N'Beykoz', 1),
    (N'3412', N'34', N'Beylikdüzü', 1),
    (N'3413', N'34', N'Beyoğlu', 1),
    (N'3414', N'34', N'Büyükçekmece', 1),
    (N'3415', N'34', N'Çatalca', 1),
    (N'3416', N'34', N'Çekmeköy', 1),
    (N'3417', N'34', N'Esenler', 1),
    (N'3418', N'34', N'Esenyurt', 1),
    (N'3419', N'34', N'Eyüpsultan', 1),
    (N'3420', N'34', N'Fatih', 1),
    (N'3421', N'34', N'Gaziosmanpaşa', 1),
    (N'3422', N'34', N'Güngören', 1),
    (N'3423', N'34', N'Kadıköy', 1),
    (N'3424', N'34', N'Kağıthane', 1),
    (N'3425', N'34', N'Kartal', 1),
    (N'3426', N'34', N'Küçükçekmece', 1),
    (N'3427', N'34', N'Maltepe', 1),
    (N'3428', N'34', N'Pendik', 1),
    (N'3429', N'34', N'Sancaktepe', 1),
    (N'3430', N'34', N'Sarıyer', 1),
    (N'3431', N'34', N'Silivri', 1),
    (N'3432', N'34', N'Sultanbeyli', 1),
    (N'3433', N'34', N'Sultangazi', 1),
    (N'3434', N'34', N'Şile', 1),
    (N'3435', N'34', N'Şişli', 1),
    (N'3436', N'34', N'Tuzla', 1),
    (N'3437', N'34', N'Ümraniye', 1),
    (N'3438', N'34', N'Üsküdar', 1),
    (N'3439', N'34', N'Zeytinburnu', 1),
    (N'3501', N'35', N'Aliağa', 1),
    (N'3502', N'35', N'Balçova', 1),
    (N'3503', N'35', N'Bayındır', 1),
    (N'3504', N'35', N'Bayraklı', 1),
    (N'3505', N'35', N'Bergama', 1),
    (N'3506', N'35', N'Beydağ', 1),
    (N'3507', N'35', N'Bornova', 1),
    (N'3508', N'35', N'Buca', 1),
    (N'3509', N'35', N'Çeşme', 1),
    (N'3510', N'35', N'Çiğli', 1),
    (N'3511', N'35', N'Dikili', 1),
    (N'3512', N'35', N'Foça', 1),
    (N'3513', N'35', N'Gaziemir', 1),
    (N'3514', N'35', N'Güzelbahçe', 1),
    (N'3515', N'35', N'Karabağlar', 1),
    (N'3516', N'35', N'Karaburun', 1),
    (N'3517', N'35', N'Karşıyaka', 1),
    (N'3518', N'35', N'Kemalpaşa', 1),
    (N'3519', N'35', N'Kınık', 1),
    (N'3520', N'35', N'Kiraz', 1),
    (N'3521', N'35', N'Konak', 1),
    (N'3522', N'35', N'Menderes', 1),
    (N'3523', N'35', N'Menemen', 1),
    (N'3524', N'35', N'Narlıdere', 1),
    (N'3525', N'35', N'Ödemiş', 1),
    (N'3526', N'35', N'Seferihisar', 1),
    (N'3527', N'35', N'Selçuk', 1),
    (N'3528', N'35', N'Tire', 1),
    (N'3529', N'35', N'Torbalı', 1),
    (N'3530', N'35', N'Urla', 1),
    (N'3601', N'36', N'Merkez', 1),
    (N'3701', N'37', N'Merkez', 1),
    (N'3801', N'38', N'Melikgazi', 1),
    (N'3802', N'38', N'Kocasinan', 1),
    (N'3803', N'38', N'Talas', 1),
    (N'3901', N'39', N'Merkez', 1),
    (N'4001', N'40', N'Merkez', 1),
    (N'4101', N'41', N'İzmit', 1),
    (N'4102', N'41', N'Gebze', 1),
    (N'4103', N'41', N'Körfez', 1),
    (N'4201', N'42', N'Selçuklu', 1),
    (N'4202', N'42', N'Meram', 1),
    (N'4203', N'42', N'Karatay', 1),
    (N'4301', N'43', N'Merkez', 1),
    (N'4401', N'44', N'Battalgazi', 1),
    (N'4402', N'44', N'Yeşilyurt', 1),
    (N'4501', N'45', N'Şehzadeler', 1),
    (N'4502', N'45', N'Yunusemre', 1),
    (N'4601', N'46', N'Dulkadiroğlu', 1),
    (N'4602', N'46', N'Onikişubat', 1),
    (N'4701', N'47', N'Artuklu', 1),
    (N'4801', N'48', N'Menteşe', 1),
    (N'4802', N'48', N'Bodrum', 1),
    (N'4803', N'48', N'Fethiye', 1),
    (N'4804', N'48', N'Marmaris', 1),
    (N'4901', N'49', N'Merkez', 1),
    (N'5001', N'50', N'Merkez', 1),
    (N'5101', N'51', N'Merkez', 1),
    (N'5201', N'52', N'Altınordu', 1),
    (N'5301', N'53', N'Merkez', 1),
    (N'5401', N'54', N'Adapazarı', 1),
    (N'5402', N'54', N'Serdivan', 1),
    (N'5501', N'55', N'İlkadım', 1),
    (N'5502', N'55', N'Atakum', 1),
    (N'5503', N'55', N'Canik', 1),
    (N'5601', N'56', N'Merkez', 1),
    (N'5701', N'57', N'Merkez', 1),
    (N'5801', N'58', N'Merkez', 1),
    (N'5901', N'59', N'Süleymanpaşa', 1),
    (N'5902', N'59', N'Çorlu', 1),
    (N'5903', N'59', N'Çerkezköy', 1),
    (N'6001', N'60', N'Merkez', 1),
    (N'6101', N'61', N'Ortahisar', 1),
    (N'6201', N'62', N'Merkez', 1),
    (N'6301', N'63', N'Haliliye', 1),
    (N'6302', N'63', N'Eyyübiye', 1),
    (N'6303', N'63', N'Karaköprü', 1),
    (N'6401', N'64', N'Merkez', 1),
    (N'6501', N'65', N'İpekyolu', 1),
    (N'6502', N'65', N'Tuşba', 1),
    (N'6601', N'66', N'Merkez', 1),
    (N'6701', N'67', N'Merkez', 1),
    (N'6801', N'68', N'Merkez', 1),
    (N'6901', N'69', N'Merkez', 1),
    (N'7001', N'70', N'Merkez', 1),
    (N'7101', N'71', N'Merkez', 1),
    (N'7201', N'72', N'Merkez', 1),
    (N'7301', N'73', N'Merkez', 1),
    (N'7401', N'74', N'Merkez', 1),
    (N'7501', N'75', N'Merkez', 1),
    (N'7601', N'76', N'Merkez', 1),
    (N'7701', N'77', N'Merkez', 1),
    (N'7801', N'78', N'Merkez', 1),
    (N'7901', N'79', N'Merkez', 1),
    (N'8001', N'80', N'Merkez', 1),
    (N'8101', N'81', N'Merkez', 1)
GO

-- Tax offices with their province; VD_KOD is the plate number and a sequence number
INSERT INTO BEY_VD (VD_KOD, VD_AD, VD_IL_KOD) VALUES
    (N'01001', N'Seyhan', N'01'),
    (N'01002', N'Yüreğir', N'01'),
    (N'01003', N'Ziyapaşa', N'01'),
    (N'01004', N'Çukurova', N'01'),
    (N'02001', N'Adıyaman', N'02'),
    (N'03001', N'Afyonkarahisar', N'03'),
    (N'04001', N'Ağrı', N'04'),
    (N'05001', N'Amasya', N'05'),
    (N'06001', N'Çankaya', N'06'),
    (N'06002', N'Kavaklıdere', N'06'),
    (N'06003', N'Maltepe', N'06'),
    (N'06004', N'Kızılbey', N'06'),
    (N'06005', N'Yenimahalle', N'06'),
    (N'06006', N'Ostim', N'06'),
    (N'06007', N'Keçiören', N'06'),
    (N'06008', N'Sincan', N'06'),
    (N'06009', N'Etimesgut', N'06'),
    (N'06010', N'Gölbaşı', N'06'),
    (N'06011', N'Polatlı', N'06'),
    (N'06012', N'Mamak', N'06'),
    (N'06013', N'Dikimevi', N'06'),
    (N'06014', N'Ulus', N'06'),
    (N'06015', N'Başkent Kurumlar', N'06'),
    (N'07001', N'Muratpaşa', N'07'),
    (N'07002', N'Kalekapı', N'07'),
    (N'07003', N'Antalya Kurumlar', N'07'),
    (N'07004', N'Alanya', N'07'),
    (N'07005', N'Manavgat', N'07'),
    (N'08001', N'Artvin', N'08'),
    (N'09001', N'Aydın', N'09'),
    (N'10001', N'Balıkesir', N'10'),
    (N'11001', N'Bilecik', N'11'),
    (N'12001', N'Bingöl', N'12'),
    (N'13001', N'Bitlis', N'13'),
    (N'14001', N'Bolu', N'14'),
    (N'15001', N'Burdur', N'15'),
    (N'16001', N'Osmangazi', N'16'),
    (N'16002', N'Yıldırım', N'16'),
    (N'16003', N'Nilüfer', N'16'),
    (N'16004', N'Ertuğrulgazi', N'16'),
    (N'16005', N'Çekirge', N'16'),
    (N'16006', N'Setbaşı', N'16'),
    (N'16007', N'Uludağ Kurumlar', N'16'),
    (N'16008', N'Gemlik', N'16'),
    (N'16009', N'İnegöl', N'16'),
    (N'16010', N'Mudanya', N'16'),
    (N'16011', N'Karacabey', N'16'),
    (N'16012', N'Mustafakemalpaşa', N'16'),
    (N'16013', N'Orhangazi', N'16'),
    (N'16014', N'Yenişehir', N'16'),
    (N'16015', N'İznik', N'16'),
    (N'17001', N'Çanakkale', N'17'),
    (N'18001', N'Çankırı', N'18'),
    (N'19001', N'Çorum', N'19'),
    (N'20001', N'Denizli', N'20'),
    (N'21001', N'Diyarbakır', N'21'),
    (N'22001', N'Edirne', N'22'),
    (N'23001', N'Elazığ', N'23'),
    (N'24001', N'Erzincan', N'24'),
    (N'25001', N'Erzurum', N'25'),
    (N'26001', N'Eskişehir', N'26'),
    (N'27001', N'Şahinbey', N'27'),
    (N'27002', N'Şehitkamil', N'27'),
    (N'27003', N'Suburcu', N'27'),
    (N'28001', N'Giresun', N'28'),
    (N'29001', N'Gümüşhane', N'29'),
    (N'30001', N'Hakkari', N'30'),
    (N'31001', N'Hatay', N'31'),
    (N'32001', N'Isparta', N'32'),
    (N'33001', N'Uray', N'33'),
    (N'33002', N'İstiklal', N'33'),
    (N'33003', N'Liman', N'33'),
    (N'33004', N'Tarsus', N'33'),
    (N'34001', N'Kadıköy', N'34'),
    (N'34002', N'Üsküdar', N'34'),
    (N'34003', N'Beşiktaş', N'34'),
    (N'34004', N'Şişli', N'34'),
    (N'34005', N'Mecidiyeköy', N'34'),
    (N'34006', N'Zincirlikuyu', N'34'),
    (N'34007', N'Bakırköy', N'34'),
    (N'34008', N'Kozyatağı', N'34'),
    (N'34009', N'Erenköy', N'34'),
    (N'34010', N'Göztepe', N'34'),
    (N'34011', N'Maltepe', N'34'),
    (N'34012', N'Kartal', N'34'),
    (N'34013', N'Pendik', N'34'),
    (N'34014', N'Tuzla', N'34'),
    (N'34015', N'Ümraniye', N'34'),
    (N'34016', N'Beykoz', N'34'),
    (N'34017', N'Sarıyer', N'34'),
    (N'34018', N'Beyoğlu', N'34'),
    (N'34019', N'Esenler', N'34'),
    (N'34020', N'Güngören', N'34'),
    (N'34021', N'Bağcılar', N'34'),
    (N'34022', N'Merter', N'34'),
    (N'34023', N'Davutpaşa', N'34'),
    (N'34024', N'Büyükçekmece', N'34'),
    (N'34025', N'Silivri', N'34'),
    (N'34026', N'Avcılar', N'34'),
    (N'34027', N'Beylikdüzü', N'34'),
    (N'34028', N'Esenyurt', N'34'),
    (N'34029', N'Gaziosmanpaşa', N'34'),
    (N'34030', N'Kağıthane', N'34'),
    (N'34031', N'Zeytinburnu', N'34'),
    (N'34032', N'Boğaziçi Kurumlar', N'34'),
    (N'34033', N'Marmara Kurumlar', N'34'),
    (N'34034', N'Anadolu Kurumlar', N'34'),
    (N'35001', N'Konak', N'35'),
    (N'35002', N'Kemeraltı', N'35'),
    (N'35003', N'Karşıyaka', N'35'),
    (N'35004', N'Bornova', N'35'),
    (N'35005', N'Buca', N'35'),
    (N'35006', N'Çiğli', N'35'),
    (N'35007', N'Kordon', N'35'),
    (N'35008', N'Hasan Tahsin', N'35'),
    (N'35009', N'Şirinyer', N'35'),
    (N'35010', N'Gaziemir', N'35'),
    (N'35011', N'Torbalı', N'35'),
    (N'35012', N'Ödemiş', N'35'),
    (N'35013', N'Bergama', N'35'),
    (N'35014', N'Menemen', N'35'),
    (N'35015', N'Tire', N'35'),
    (N'35016', N'Ege Kurumlar', N'35'),
    (N'36001', N'Kars', N'36'),
    (N'37001', N'Kastamonu', N'37'),
    (N'38001', N'Kaleönü', N'38'),
    (N'38002', N'Erciyes', N'38'),
    (N'38003', N'Gevhernesibe', N'38'),
    (N'38004', N'Mimarsinan', N'38'),
    (N'39001', N'Kırklareli', N'39'),
    (N'40001', N'Kırşehir', N'40'),
    (N'41001', N'İzmit', N'41'),
    (N'41002', N'Tepecik', N'41'),
    (N'41003', N'Gebze', N'41'),
    (N'41004', N'Körfez', N'41'),
    (N'42001', N'Selçuk', N'42'),
    (N'42002', N'Meram', N'42'),
    (N'42003', N'Alaaddin', N'42'),
    (N'42004', N'Mevlana', N'42'),
    (N'43001', N'Kütahya', N'43'),
    (N'44001', N'Malatya', N'44'),
    (N'45001', N'Manisa', N'45'),
    (N'46001', N'Kahramanmaraş', N'46'),
    (N'47001', N'Mardin', N'47'),
    (N'48001', N'Muğla', N'48'),
    (N'49001', N'Muş', N'49'),
    (N'50001', N'Nevşehir', N'50'),
    (N'51001', N'Niğde', N'51'),
    (N'52001', N'Ordu', N'52'),
    (N'53001', N'Rize', N'53'),
    (N'54001', N'Sakarya', N'54'),
    (N'55001', N'Samsun', N'55'),
    (N'56001', N'Siirt', N'56'),
    (N'57001', N'Sinop', N'57'),
    (N'58001', N'Sivas', N'58'),
    (N'59001', N'Tekirdağ', N'59'),
    (N'60001', N'Tokat', N'60'),
    (N'61001', N'Trabzon', N'61'),
    (N'62001', N'Tunceli', N'62'),
    (N'63001', N'Şanlıurfa', N'63'),
    (N'64001', N'Uşak', N'64'),
    (N'65001', N'Van', N'65'),
    (N'66001', N'Yozgat', N'66'),
    (N'67001', N'Zonguldak', N'67'),
    (N'68001', N'Aksaray', N'68'),
    (N'69001', N'Bayburt', N'69'),
    (N'70001', N'Karaman', N'70'),
    (N'71001', N'Kırıkkale', N'71'),
    (N'72001', N'Batman', N'72'),
    (N'73001', N'Şırnak', N'73'),
    (N'74001', N'Bartın', N'74'),
    (N'75001', N'Ardahan', N'75'),
    (N'76001', N'Iğdır', N'76'),
    (N'77001', N'Yalova', N'77'),
    (N'78001', N'Karabük', N'78'),
    (N'79001', N'Kilis', N'79'),
    (N'80001', N'Osmaniye', N'80'),
    (N'81001', N'Düzce', N'81')
GO

-- Chambers of the members (SMMM and YMM chambers)
INSERT INTO GEN_ODALAR (ODA_ID, ODA_KOD, ODA_AD, ODA_KISA_AD, ODA_ORTA_AD, ODA_UZUN_AD, ODA_PLAKA, ODA_AKTIF) VALUES
    (1, N'SMMM34', N'İstanbul Serbest Muhasebeci Mali Müşavirler Odası', N'İstanbul SMMMO', N'İstanbul SMMM Odası', N'İstanbul Serbest Muhasebeci Mali Müşavirler Odası', N'34', 1),
    (2, N'SMMM06', N'Ankara Serbest Muhasebeci Mali Müşavirler Odası', N'Ankara SMMMO', N'Ankara SMMM Odası', N'Ankara Serbest Muhasebeci Mali Müşavirler Odası', N'06', 1),
    (3, N'SMMM35', N'İzmir Serbest Muhasebeci Mali Müşavirler Odası', N'İzmir SMMMO', N'İzmir SMMM Odası', N'İzmir Serbest Muhasebeci Mali Müşavirler Odası', N'35', 1),
    (4, N'SMMM16', N'Bursa Serbest Muhasebeci Mali Müşavirler Odası', N'Bursa SMMMO', N'Bursa SMMM Odası', N'Bursa Serbest Muhasebeci Mali Müşavirler Odası', N'16', 1),
    (5, N'SMMM07', N'Antalya Serbest Muhasebeci Mali Müşavirler Odası', N'Antalya SMMMO', N'Antalya SMMM Odası', N'Antalya Serbest Muhasebeci Mali Müşavirler Odası', N'07', 1),
    (6, N'SMMM01', N'Adana Serbest Muhasebeci Mali Müşavirler Odası', N'Adana SMMMO', N'Adana SMMM Odası', N'Adana Serbest Muhasebeci Mali Müşavirler Odası', N'01', 1),
    (7, N'SMMM41', N'Kocaeli Serbest Muhasebeci Mali Müşavirler Odası', N'Kocaeli SMMMO', N'Kocaeli SMMM Odası', N'Kocaeli Serbest Muhasebeci Mali Müşavirler Odası', N'41', 1),
    (8, N'SMMM42', N'Konya Serbest Muhasebeci Mali Müşavirler Odası', N'Konya SMMMO', N'Konya SMMM Odası', N'Konya Serbest Muhasebeci Mali Müşavirler Odası', N'42', 1),
    (9, N'SMMM38', N'Kayseri Serbest Muhasebeci Mali Müşavirler Odası', N'Kayseri SMMMO', N'Kayseri SMMM Odası', N'Kayseri Serbest Muhasebeci Mali Müşavirler Odası', N'38', 1),
    (10, N'SMMM27', N'Gaziantep Serbest Muhasebeci Mali Müşavirler Odası', N'Gaziantep SMMMO', N'Gaziantep SMMM Odası', N'Gaziantep Serbest Muhasebeci Mali Müşavirler Odası', N'27', 1),
    (11, N'SMMM33', N'Mersin Serbest Muhasebeci Mali Müşavirler Odası', N'Mersin SMMMO', N'Mersin SMMM Odası', N'Mersin Serbest Muhasebeci Mali Müşavirler Odası', N'33', 1),
    (12, N'SMMM26', N'Eskişehir Serbest Muhasebeci Mali Müşavirler Odası', N'Eskişehir SMMMO', N'Eskişehir SMMM Odası', N'Eskişehir Serbest Muhasebeci Mali Müşavirler Odası', N'26', 1),
    (13, N'SMMM20', N'Denizli Serbest Muhasebeci Mali Müşavirler Odası', N'Denizli SMMMO', N'Denizli SMMM Odası', N'Denizli Serbest Muhasebeci Mali Müşavirler Odası', N'20', 1),
    (14, N'SMMM55', N'Samsun Serbest Muhasebeci Mali Müşavirler Odası', N'Samsun SMMMO', N'Samsun SMMM Odası', N'Samsun Serbest Muhasebeci Mali Müşavirler Odası', N'55', 1),
    (15, N'SMMM61', N'Trabzon Serbest Muhasebeci Mali Müşavirler Odası', N'Trabzon SMMMO', N'Trabzon SMMM Odası', N'Trabzon Serbest Muhasebeci Mali Müşavirler Odası', N'61', 1),
    (16, N'SMMM21', N'Diyarbakır Serbest Muhasebeci Mali Müşavirler Odası', N'Diyarbakır SMMMO', N'Diyarbakır SMMM Odası', N'Diyarbakır Serbest Muhasebeci Mali Müşavirler Odası', N'21', 1),
    (17, N'SMMM45', N'Manisa Serbest Muhasebeci Mali Müşavirler Odası', N'Manisa SMMMO', N'Manisa SMMM Odası', N'Manisa Serbest Muhasebeci Mali Müşavirler Odası', N'45', 1),
    (18, N'SMMM10', N'Balıkesir Serbest Muhasebeci Mali Müşavirler Odası', N'Balıkesir SMMMO', N'Balıkesir SMMM Odası', N'Balıkesir Serbest Muhasebeci Mali Müşavirler Odası', N'10', 1),
    (19, N'SMMM59', N'Tekirdağ Serbest Muhasebeci Mali Müşavirler Odası', N'Tekirdağ SMMMO', N'Tekirdağ SMMM Odası', N'Tekirdağ Serbest Muhasebeci Mali Müşavirler Odası', N'59', 1),
    (20, N'SMMM54', N'Sakarya Serbest Muhasebeci Mali Müşavirler Odası', N'Sakarya SMMMO', N'Sakarya SMMM Odası', N'Sakarya Serbest Muhasebeci Mali Müşavirler Odası', N'54', 1),
    (21, N'YMM34', N'İstanbul Yeminli Mali Müşavirler Odası', N'İstanbul YMMO', N'İstanbul YMM Odası', N'İstanbul Yeminli Mali Müşavirler Odası', N'34', 1),
    (22, N'YMM06', N'Ankara Yeminli Mali Müşavirler Odası', N'Ankara YMMO', N'Ankara YMM Odası', N'Ankara Yeminli Mali Müşavirler Odası', N'06', 1),
    (23, N'YMM35', N'İzmir Yeminli Mali Müşavirler Odası', N'İzmir YMMO', N'İzmir YMM Odası', N'İzmir Yeminli Mali Müşavirler Odası', N'35', 1)
GO

-- Declaration types; VK_AY<n> = 1 for the period months each is due for
INSERT INTO BEY_VERGI_KOD (VK_KOD, VK_ACIKLAMA, VK_AY1, VK_AY2, VK_AY3, VK_AY4, VK_AY5, VK_AY6, VK_AY7, VK_AY8, VK_AY9, VK_AY10, VK_AY11, VK_AY12, VK_SON_GUN, VK_KAC_AYLIK) VALUES
    (N'KDV1', N'Katma Değer Vergisi Beyannamesi 1', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 28, 1),
    (N'KDV2', N'Katma Değer Vergisi Beyannamesi 2', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 28, 1),
    (N'MUH1', N'Muhtasar ve Prim Hizmet Beyannamesi (aylık)', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 26, 1),
    (N'MUH3', N'Muhtasar ve Prim Hizmet Beyannamesi (üç aylık)', 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 1, 26, 3),
    (N'DAMGA', N'Damga Vergisi Beyannamesi', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 26, 1),
    (N'FORMBA', N'Form Ba (mal ve hizmet alımları)', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 31, 1),
    (N'FORMBS', N'Form Bs (mal ve hizmet satışları)', 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 31, 1),
    (N'GGECICI', N'Gelir Geçici Vergi Beyannamesi', 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 0, 17, 3),
    (N'KGECICI', N'Kurum Geçici Vergi Beyannamesi', 0, 0, 1, 0, 0, 1, 0, 0, 1, 0, 0, 0, 17, 3),
    (N'YILLIKGV', N'Yıllık Gelir Vergisi Beyannamesi', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 31, 12),
    (N'KURUMLAR', N'Kurumlar Vergisi Beyannamesi', 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 30, 12)
GO

-- Descriptions of the permission enums (Framework.yetki YETKI_TIPI, YETKI_DURUMU)
INSERT INTO GEN_ENUM_DETAY (ENUMDET_ENUM_ADI, ENUMDET_DEGER, ENUMDET_ACIKLAMA) VALUES
    (N'YETKI_TIPI', 0, N'Görme'),
    (N'YETKI_TIPI', 1, N'Etkin'),
    (N'YETKI_TIPI', 2, N'Ekleme'),
    (N'YETKI_TIPI', 3, N'Güncelleme'),
    (N'YETKI_TIPI', 4, N'Silme'),
    (N'YETKI_TIPI', 5, N'Form Açma'),
    (N'YETKI_TIPI', 6, N'Okuma'),
    (N'YETKI_TIPI', 7, N'Yetki Ekleme'),
    (N'YETKI_DURUMU', -2, N'Yetki Yok'),
    (N'YETKI_DURUMU', -1, N'Yetki Yok'),
    (N'YETKI_DURUMU', 0, N'Grup Yetkisini Kullan'),
    (N'YETKI_DURUMU', 1, N'Yetki Var'),
    (N'YETKI_DURUMU', 2, N'Yetki Var')
GO

-- The office of the Framework's users and groups
INSERT INTO SYS_ODA (ODA_KISA_ADI, ODA_DB_NAME, ODA_AKTIF) VALUES (N'Beyan', N'beyan.accdb', 1)
GO

-- Program user admin, password "admin" as Passwrd.Sifrele stores it
INSERT INTO SYS_USERS (USER_LOGIN_NAME, USER_PASSWORD, USER_AKTIF, USER_YETKI_TIP, USER_ODA_ID, USER_REAL_NAME)
    VALUES (N'admin', N'qWCMGE5jBKEzxrWWaPMiTQ==', 1, 2, 1, N'Yönetici')
GO

-- A member to start with (the query screen selects the first member when it opens)
INSERT INTO BEY_UYE (UYE_AD, UYE_SOYAD, UYE_EPOSTA, UYE_GSM, UYE_ODA_KOD, UYE_ODA_SICIL_NO)
    VALUES (N'Örnek', N'Mensup', N'ornek@example.com', N'5000000000', N'SMMM34', 0)
GO

-- First permission item: the grids' Excel export (ucGrid asks for SYS_EXCEL)
INSERT INTO SYS_YETKI_TANIM (YT_PARENT_ID, YT_KEY, YT_ACIKLAMA, YT_TUR) VALUES (0, N'SYS_EXCEL', N'Excel''e Aktarma', 2)
GO

-- Database version
INSERT INTO SYS_PARAM (PARAM_SECTION, PARAM_KEY, PARAM_VALUE, PARAM_USER_ID) VALUES (N'VERSIYON', N'DBVER', N'4', 0)
GO
