-- TimeSafe Leistungserfassung: Datenbank-Update von Version 3.80 auf 4.00, Zusatzschritt 1
--
-- Dieses Skript wird nur angezeigt. Der Systembetreuer führt es von Hand auf der Datenbank
-- aus (PostgreSQL, z. B. mit psql) und startet danach TimeSafe Leistungserfassung neu.
-- Die übrigen Update-Schritte führt das Programm selbst aus.

BEGIN;

-- Statistiken aller Tabellen neu berechnen, damit die folgenden Update-Schritte zügig laufen.
ANALYZE;

COMMIT;
