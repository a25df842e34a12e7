#!/usr/bin/env bash
# Starts MariaDB on 127.0.0.1:3306 (data in the git-ignored .db/ of this checkout) unless one already
# answers there; with a port argument, another branch's own server on that port (data in .db/<port>/).
# Creates the databases ferreteria3 (branch) and central (central server) and the user app/app_pw, then
# loads db/local/*.sql into ferreteria3 and db/central/*.sql into central, in name order.
# The server is left running. Safe to run again: every file is idempotent.
set -euo pipefail
REPO="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
PORT="${1:-3306}"; DBDIR="$REPO/.db${1:+/$1}"; SOCK="$DBDIR/mysqld.sock"
ping_db() { mariadb-admin --no-defaults -h127.0.0.1 -P"$PORT" --connect-timeout=2 ping >/dev/null 2>&1; }

if ! ping_db; then
  mkdir -p "$DBDIR"
  if [ ! -d "$DBDIR/data/mysql" ]; then
    mariadb-install-db --no-defaults --user=root --datadir="$DBDIR/data" --skip-test-db \
      >"$DBDIR/install.log" 2>&1 || { cat "$DBDIR/install.log" >&2; exit 1; }
  fi
  setsid nohup mariadbd --no-defaults --user=root --datadir="$DBDIR/data" --socket="$SOCK" \
    --pid-file="$DBDIR/mysqld.pid" --port="$PORT" --bind-address=127.0.0.1 \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci --lower-case-table-names=1 \
    --sql-mode=NO_ENGINE_SUBSTITUTION --log-error="$DBDIR/error.log" </dev/null >/dev/null 2>&1 &
  for _ in $(seq 1 120); do ping_db && break; sleep 0.5; done
  ping_db || { echo "MariaDB did not start; see $DBDIR/error.log" >&2; tail -n 20 "$DBDIR/error.log" >&2; exit 1; }
  echo "MariaDB started (pid $(cat "$DBDIR/mysqld.pid" 2>/dev/null), data in $DBDIR/data)"
else
  echo "MariaDB already answering on 127.0.0.1:$PORT"
fi

# Root over a unix socket: ours, the one of a server started from another checkout, or the packaged one.
SOCKS=("$SOCK" $(for p in $(pgrep -x mariadbd || true); do tr '\0' '\n' </proc/"$p"/cmdline | sed -n 's/^--socket=//p'; done) /run/mysqld/mysqld.sock)
CLI=()
for s in "${SOCKS[@]}"; do
  if [ -S "$s" ] && [ "$(mariadb --no-defaults -uroot --socket="$s" -N -e 'SELECT @@port' 2>/dev/null)" = "$PORT" ]; then CLI=(mariadb --no-defaults -uroot --socket="$s"); break; fi
done
if [ ${#CLI[@]} -gt 0 ]; then
  "${CLI[@]}" <<'SQL'
CREATE DATABASE IF NOT EXISTS ferreteria3 CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE DATABASE IF NOT EXISTS central CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
CREATE USER IF NOT EXISTS 'app'@'127.0.0.1' IDENTIFIED BY 'app_pw';
CREATE USER IF NOT EXISTS 'app'@'localhost' IDENTIFIED BY 'app_pw';
GRANT ALL PRIVILEGES ON ferreteria3.* TO 'app'@'127.0.0.1', 'app'@'localhost';
GRANT ALL PRIVILEGES ON central.* TO 'app'@'127.0.0.1', 'app'@'localhost';
SQL
else
  echo "no root access over a socket; using the app user (databases and user must already exist)"
  CLI=(mariadb --no-defaults -h127.0.0.1 -P"$PORT" -uapp -papp_pw)
fi

for pair in local:ferreteria3 central:central; do
  dir="${pair%%:*}"; db="${pair##*:}"
  for f in "$REPO"/db/"$dir"/*.sql; do
    [ -e "$f" ] || continue
    echo "  $db < db/$dir/$(basename "$f")"
    "${CLI[@]}" --default-character-set=utf8mb4 "$db" <"$f" || { echo "FAILED loading db/$dir/$(basename "$f")" >&2; exit 1; }
  done
done
echo "database ready: Server=127.0.0.1;Port=$PORT;Database=ferreteria3 (and central);Uid=app;Pwd=app_pw"
