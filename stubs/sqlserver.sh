#!/usr/bin/env bash
# Stand-in for the SQL Server: starts PostgreSQL on this machine and makes sure of the logins
# (sa with the password ClassSynchroData names; the operating-system user with no password, as
# Windows authentication), the ClassLibrary database with its F_SOURCE_CODES and F_SYNC tables,
# and the program's "Synchro Server Name" setting pointing at this machine. Run it as root.
set -euo pipefail
version=$(ls /etc/postgresql | sort -n | tail -1)
hba=/etc/postgresql/$version/main/pg_hba.conf
osuser=$(id -un)
if ! grep -q "^host all $osuser 127.0.0.1/32 trust" "$hba"; then
  sed -i "1i host all $osuser 127.0.0.1/32 trust\nhost all $osuser ::1/128 trust" "$hba"
fi
pg_ctlcluster "$version" main start >/dev/null 2>&1 || pg_ctlcluster "$version" main reload
for i in $(seq 30); do pg_isready -q -h localhost && break; sleep 1; done

sql() { runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 "$@"; }
sql -d postgres <<SQL
DO \$\$ BEGIN
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'sa') THEN CREATE ROLE sa LOGIN; END IF;
  IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$osuser') THEN CREATE ROLE "$osuser" LOGIN; END IF;
END \$\$;
ALTER ROLE sa PASSWORD '<PASSWORD>';
SELECT 'CREATE DATABASE "ClassLibrary" OWNER sa' WHERE NOT EXISTS (SELECT FROM pg_database WHERE datname = 'ClassLibrary')\gexec
GRANT ALL ON DATABASE "ClassLibrary" TO "$osuser";
SQL
sql -d ClassLibrary >/dev/null <<SQL
SET client_min_messages TO warning;
SET ROLE sa;
CREATE TABLE IF NOT EXISTS F_SOURCE_CODES (
  ID serial PRIMARY KEY, IDPather integer NOT NULL, Name varchar(50) NOT NULL, Path text, Notes text,
  F_Alta timestamp, DateLastModified timestamp, Activo boolean, IsCode boolean, Data text, Icon integer,
  Author text, AuthorEmail text, AuthorCopyright text, GuidToS text, Description text, UserType text,
  CodeVB text, CodeJavaScript text, CodeOther text);
CREATE TABLE IF NOT EXISTS F_SYNC (ID serial PRIMARY KEY, UserData text, LocalDate text);
GRANT ALL ON ALL TABLES IN SCHEMA public TO "$osuser";
GRANT ALL ON ALL SEQUENCES IN SCHEMA public TO "$osuser";
-- The default rows, with the guids and dates of the program's own database.
INSERT INTO F_SOURCE_CODES (ID, IDPather, Name, Path, Notes, IsCode, Data, Icon, GuidToS, F_Alta, DateLastModified)
SELECT v.* FROM (VALUES
  (1, 0, 'Class Explorer', '', '', false, '', 0, 'adba616d-c2bf-43b9-98b8-aaf9acaff0cb', timestamp '2026-12-13', timestamp '2026-12-13'),
  (2, 1, 'C# Codes', '', '', false, '', 0, '96cfc752-9361-477c-a255-8684903770ea', timestamp '2026-12-13', timestamp '2026-12-13'),
  (3, 1, 'Java Script Codes', '', '', false, '', 0, '66cc42a4-eebc-4426-8156-bd8efab94e67', timestamp '2026-12-13', timestamp '2026-12-13'),
  (4, 1, 'ASP.NET Codes', '', '', false, '', 0, '73bafe29-b480-489d-898e-799ba8f03eb1', timestamp '2026-12-13', timestamp '2026-12-13'),
  (5, 1, 'VB.NET Codes', '', '', false, '', 0, '91ea424b-b0db-4f9f-8a05-63e8b8a3b762', timestamp '2026-12-13', timestamp '2026-12-13'),
  (6, 1, 'SQL Querys', '', '', false, '', 0, '97418c48-b9d9-452a-a908-5aea41525cc9', timestamp '2026-12-13', timestamp '2026-12-13')) AS v
WHERE NOT EXISTS (SELECT FROM F_SOURCE_CODES);
SELECT setval(pg_get_serial_sequence('f_source_codes', 'id'), GREATEST((SELECT max(ID) FROM F_SOURCE_CODES), 1));
SQL
csharp -e 'Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\ClassLibrary", "Synchro Server Name", "localhost");' >/dev/null
echo "SQL server stand-in ready: PostgreSQL $version on localhost, database ClassLibrary"
