#!/bin/bash
# Starts MariaDB (Debian's mariadb-server) when it is not running, waits until it answers, and
# loads db/nccs.sql when database nccs is missing. Safe to run again; run as root (the load uses
# root over the local socket). Works without systemd.
set -e
here=$(cd "$(dirname "$0")" && pwd)

exec 9>/tmp/nccs-db-start.lock
flock 9

if ! mariadb-admin --silent ping >/dev/null 2>&1; then
	mkdir -p /run/mysqld
	chown mysql:mysql /run/mysqld
	if [ ! -d /var/lib/mysql/mysql ]; then
		mariadb-install-db --user=mysql >/tmp/nccs-install-db.log 2>&1
	fi
	setsid mariadbd-safe --user=mysql </dev/null >/dev/null 2>&1 9>&- &
	for i in $(seq 60); do
		mariadb-admin --silent ping >/dev/null 2>&1 && break
		sleep 1
	done
	if ! mariadb-admin --silent ping >/dev/null 2>&1; then
		echo "db/start.sh: MariaDB did not start" >&2
		exit 1
	fi
fi

if [ -z "$(mariadb -N -e "SHOW DATABASES LIKE 'nccs'")" ]; then
	if ! mariadb --default-character-set=utf8mb4 <"$here/nccs.sql"; then
		mariadb -e "DROP DATABASE IF EXISTS nccs"
		echo "db/start.sh: loading db/nccs.sql failed" >&2
		exit 1
	fi
fi
