#!/usr/bin/env bash
# Starts (or stops) a private MariaDB server for OrderMonkey: data in $OM_STATE/mariadb
# (default .test-state/mariadb), listening on 127.0.0.1:$OM_DB_PORT (default 3306), with the
# user ordermonkey / ordermonkey that the program's default settings name.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
state=${OM_STATE:-$root/.test-state}
port=${OM_DB_PORT:-3306}
data=$state/mariadb
sock=$state/mariadb.sock
mkdir -p "$state"

case "${1:-start}" in
start)
    if mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1; then
        exit 0
    fi
    if [ ! -d "$data/mysql" ]; then
        mariadb-install-db --no-defaults --datadir="$data" --user="$(id -un)" \
            --auth-root-authentication-method=normal --skip-test-db >"$state/mariadb-install.log" 2>&1
    fi
    mariadbd --no-defaults --datadir="$data" --socket="$sock" --port="$port" \
        --bind-address=127.0.0.1 --user="$(id -un)" --pid-file="$state/mariadb.pid" \
        --log-error="$state/mariadb.log" --skip-log-bin &
    for _ in $(seq 1 60); do
        mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1 && break
        sleep 1
    done
    if ! mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1; then
        echo "MariaDB did not start (is port $port taken?); see $state/mariadb.log" >&2
        exit 1
    fi
    mariadb --socket="$sock" -u root -e "CREATE USER IF NOT EXISTS 'ordermonkey'@'localhost' IDENTIFIED BY 'ordermonkey';
        CREATE USER IF NOT EXISTS 'ordermonkey'@'127.0.0.1' IDENTIFIED BY 'ordermonkey';
        GRANT ALL PRIVILEGES ON *.* TO 'ordermonkey'@'localhost';
        GRANT ALL PRIVILEGES ON *.* TO 'ordermonkey'@'127.0.0.1';"
    ;;
stop)
    mariadb-admin --socket="$sock" -u root shutdown 2>/dev/null || true
    ;;
esac
