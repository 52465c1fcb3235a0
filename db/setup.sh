#!/usr/bin/env bash
# Installs what the tests need from Debian's packages (Mono, MariaDB, aiosmtpd), starts MariaDB,
# creates database zenritix with user zenritix/zenritix on localhost and 127.0.0.1, loads db/Zenritix.sql.
set -euo pipefail
cd "$(dirname "$0")"

missing=()
command -v mono >/dev/null || missing+=(mono-complete)
command -v mariadbd >/dev/null || missing+=(mariadb-server)
/usr/bin/python3 -c 'import aiosmtpd' 2>/dev/null || missing+=(python3-aiosmtpd)
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y "${missing[@]}"
fi

if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe >/dev/null 2>&1 &)
    for _ in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi

mariadb <<'SQL'
CREATE DATABASE IF NOT EXISTS zenritix CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'zenritix'@'localhost' IDENTIFIED BY 'zenritix';
CREATE USER IF NOT EXISTS 'zenritix'@'127.0.0.1' IDENTIFIED BY 'zenritix';
GRANT ALL ON zenritix.* TO 'zenritix'@'localhost';
GRANT ALL ON zenritix.* TO 'zenritix'@'127.0.0.1';
SQL
mariadb zenritix < Zenritix.sql
