#!/usr/bin/env bash
# Starts MariaDB for School on 127.0.0.1 (port SCHOOL_DB_PORT, default 3307) with --sql-mode=MSSQL,
# its data and socket in SCHOOL_DB_DIR (default .data/mariadb in the checkout, which git ignores),
# then creates database School and its user, and loads School.sql. Does nothing more if it already runs.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
dir=${SCHOOL_DB_DIR:-$here/../.data/mariadb}
port=${SCHOOL_DB_PORT:-3307}
mkdir -p "$dir"
dir=$(cd "$dir" && pwd)
sock=$dir/mysqld.sock
sql() { mariadb --no-defaults --protocol=socket --socket="$sock" -uroot "$@"; }
if ! mariadb-admin --no-defaults --protocol=socket --socket="$sock" -uroot ping >/dev/null 2>&1; then
  if [ ! -d "$dir/data/mysql" ]; then
    mariadb-install-db --no-defaults --datadir="$dir/data" --user=root --auth-root-authentication-method=socket >"$dir/install.log" 2>&1
  fi
  mariadbd --no-defaults --user=root --datadir="$dir/data" --socket="$sock" --port="$port" \
    --bind-address=127.0.0.1 --sql-mode=MSSQL --character-set-server=utf8mb4 \
    --pid-file="$dir/mysqld.pid" --log-error="$dir/error.log" >/dev/null 2>&1 &
  for _ in $(seq 60); do
    mariadb-admin --no-defaults --protocol=socket --socket="$sock" -uroot ping >/dev/null 2>&1 && break
    sleep 1
  done
fi
sql -e "CREATE DATABASE IF NOT EXISTS School CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'school'@'127.0.0.1' IDENTIFIED BY 'school';
GRANT ALL ON School.* TO 'school'@'127.0.0.1';"
sql School < "$here/School.sql"
echo "MariaDB School on 127.0.0.1:$port"
