#!/usr/bin/env bash
# Installs MariaDB when missing, starts it, and creates the app's database and user.
# The app and the tests reach it through the setting ConnectionStrings:AppDB.
set -euo pipefail

if ! command -v mariadbd >/dev/null 2>&1 && ! command -v mysqld >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi

mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS lanroren_ko;
CREATE USER IF NOT EXISTS 'lanroren'@'localhost' IDENTIFIED BY 'lanroren';
CREATE USER IF NOT EXISTS 'lanroren'@'127.0.0.1' IDENTIFIED BY 'lanroren';
GRANT ALL PRIVILEGES ON lanroren_ko.* TO 'lanroren'@'localhost';
GRANT ALL PRIVILEGES ON lanroren_ko.* TO 'lanroren'@'127.0.0.1';
SQL
