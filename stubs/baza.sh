#!/usr/bin/env bash
# Starts MariaDB (the stand-in for Subiekt GT's SQL Server) and (re)creates the database `subiekt`
# from subiekt.sql. The OS user that runs it logs in through the socket (Windows login).
set -e
cd "$(dirname "$0")"
service mariadb start >/dev/null || service mysql start >/dev/null
uzytkownik="${SUDO_USER:-$(id -un)}"
mysql -u root <<SQL
DROP DATABASE IF EXISTS subiekt;
CREATE DATABASE subiekt CHARACTER SET utf8mb4 COLLATE utf8mb4_polish_ci;
CREATE USER IF NOT EXISTS '$uzytkownik'@'localhost' IDENTIFIED VIA unix_socket;
GRANT ALL ON subiekt.* TO '$uzytkownik'@'localhost';
CREATE USER IF NOT EXISTS 'subiekt'@'localhost' IDENTIFIED BY 'subiekt';
GRANT ALL ON subiekt.* TO 'subiekt'@'localhost';
SQL
mysql -u root --default-character-set=utf8mb4 subiekt < subiekt.sql
echo "Baza subiekt gotowa"
