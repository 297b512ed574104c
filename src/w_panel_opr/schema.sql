-- w_panel_opr database: the tables the program reads and writes, and the rows it needs before
-- first use. The start script makes the database file from this script with sqlite3.
CREATE TABLE kartlar (kartno BIGINT NOT NULL PRIMARY KEY, kart BIGINT, ad TEXT, soyad TEXT, sicil TEXT, bolum TEXT,
  kart_grup INTEGER, tarih1 DATETIME, tarih2 DATETIME, giris_tarih DATETIME, g_gecis INTEGER, g_sure INTEGER,
  genel_kontor REAL, saat_ucret REAL, hesap TEXT, anti_pb TEXT, gg_kont TEXT, gs_kont TEXT, kapasite_kont TEXT,
  kontor_kont TEXT, skontor_kont TEXT, s_disi_kont TEXT, gg_gec_kont TEXT);
CREATE TABLE bolum (bolum TEXT NOT NULL PRIMARY KEY);
CREATE TABLE KART_grubu (KART_grup INTEGER NOT NULL PRIMARY KEY, tanim TEXT);
CREATE TABLE kart_grubu_detay (kart_grup INTEGER NOT NULL, id_no INTEGER NOT NULL, ip_no TEXT,
  saat11 TEXT, saat12 TEXT, saat21 TEXT, saat22 TEXT, saat31 TEXT, saat32 TEXT, saat41 TEXT, saat42 TEXT, saat51 TEXT, saat52 TEXT,
  kontor1 INTEGER NOT NULL DEFAULT 0, kontor2 INTEGER NOT NULL DEFAULT 0, kontor3 INTEGER NOT NULL DEFAULT 0,
  kontor4 INTEGER, kontor5 INTEGER, roleler INTEGER, anti_pb TEXT, UNIQUE (kart_grup, id_no));
CREATE TABLE ipler (id_no INTEGER NOT NULL PRIMARY KEY, ip_no TEXT, tanim TEXT, port INTEGER);
CREATE TABLE terminal (term_id INTEGER NOT NULL PRIMARY KEY, tanim TEXT);
CREATE TABLE reader (r_termid INTEGER NOT NULL, r_id INTEGER NOT NULL, r_grup INTEGER, tanim TEXT, giris_kont INTEGER,
  UNIQUE (r_termid, r_id));
CREATE TABLE rota (rota_no INTEGER NOT NULL PRIMARY KEY, tanim TEXT);
CREATE TABLE rota_det (rota_no INTEGER NOT NULL, term_id INTEGER, reader_id INTEGER);
CREATE TABLE kart_hareket (kartno BIGINT, tarih DATETIME, term_id INTEGER, reader_id INTEGER, ad TEXT, soyad TEXT,
  sicil TEXT, bolum TEXT, kart_grup INTEGER, reader_tanim TEXT, term_tanim TEXT, saat_ucret REAL, gir_cik INTEGER);
CREATE TABLE ziyaretci_hareket (kartno BIGINT, tarih DATETIME, term_id INTEGER, reader_id INTEGER, ad TEXT, soyad TEXT,
  reader_tanim TEXT, term_tanim TEXT);
CREATE TABLE ziyaretci (kartno BIGINT NOT NULL, giris_tarih DATETIME NOT NULL, cikis_tarih DATETIME, cikis_kullanici TEXT,
  id TEXT, ad TEXT, soyad TEXT, z_kod TEXT, firma TEXT, aciklama TEXT, kisi INTEGER, personel_ad TEXT, personel_soyad TEXT,
  personel_bolum TEXT, tel TEXT, giris_kullanici TEXT, grup INTEGER, kapi TEXT, UNIQUE (kartno, giris_tarih));
CREATE TABLE ziyaretci_kod (kartno BIGINT, id TEXT);
CREATE TABLE kullanici (kullanici TEXT NOT NULL PRIMARY KEY, sifre TEXT, tarih DATETIME, sistemler TEXT, aciklama TEXT);
CREATE TABLE kart_islem (kartno BIGINT, tarih DATETIME, ad TEXT, soyad TEXT, bolum TEXT, islem TEXT, kullanici TEXT,
  kontor REAL, tarih1 DATETIME, tarih2 DATETIME, kart_grup INTEGER);
CREATE TABLE silinen_kartlar (kartno BIGINT, tarih DATETIME);
CREATE TABLE kapi_ac_det (tarih DATETIME, term_id INTEGER, reader_id INTEGER, tanim TEXT, kullanici TEXT);
CREATE TABLE bilgi (id INTEGER NOT NULL DEFAULT 1 UNIQUE, sirket TEXT, sure INTEGER, sayi INTEGER, katsayi REAL);
CREATE TABLE kart_index (kart_ind TEXT, tarih DATETIME);

-- First use: the admin user (first password "admin", change it on the user page), the company
-- settings row and card group 1.
INSERT INTO kullanici (kullanici, sifre, tarih, sistemler, aciklama) VALUES ('admin', 'admin', '2026-01-01 00:00:00', '11111111111111111111', 'YONETICI');
INSERT INTO bilgi (sirket, sure, sayi, katsayi) VALUES ('', 0, 0, 0);
INSERT INTO KART_grubu (KART_grup, tanim) VALUES (1, 'GENEL');
