-- PostgreSQL tables of the four pages; start.sh loads it into a new database.
CREATE TABLE ugyintezok (id serial PRIMARY KEY, nev text NOT NULL, azonosito text NOT NULL);
CREATE TABLE megrendelok (id serial PRIMARY KEY, nev text NOT NULL, cim text NOT NULL, azonosito text NOT NULL);
CREATE TABLE sorszam (sorszam int NOT NULL);
INSERT INTO sorszam VALUES (0);
CREATE TABLE szerzodesek (tervszam text PRIMARY KEY);
CREATE TABLE eljarasok (azonosito text PRIMARY KEY, nev text, cim text, ugyintezo text, kiiras_ido text, targy text,
  megjegyzes text, hatarido text, beadva char(1), nyert char(1), tervszam text REFERENCES szerzodesek, projekt_nev text);
CREATE TABLE eljaras_konyvtar (id serial PRIMARY KEY, eljaras_id text NOT NULL REFERENCES eljarasok,
  datum text, megjegyzes text, eleresi_ut text);
