#!/usr/bin/env bash
# Builds CyreTra, OrderMonkey and the stand-ins in stubs/, starts the private MariaDB server
# (tools/mariadb.sh) and runs the tests under Xvfb, with a fresh home folder so that the
# tests' settings (Mono keeps the registry under $HOME) never touch the user's. The server is
# stopped again at the end.
set -euo pipefail
root=$(cd "$(dirname "$0")" && pwd)
export OM_STATE=${OM_STATE:-$root/.test-state}
export OM_DB_PORT=${OM_DB_PORT:-3306}
"$root/tools/mariadb.sh" start
trap '"$root/tools/mariadb.sh" stop' EXIT
export NUGET_PACKAGES=${NUGET_PACKAGES:-$HOME/.nuget/packages}
export DOTNET_CLI_HOME=${DOTNET_CLI_HOME:-$HOME}
rm -rf "$OM_STATE/home"
mkdir -p "$OM_STATE/home"
export HOME=$OM_STATE/home
export MONO_IOMAP=all
cd "$root/tests/OrderMonkey.Tests"
xvfb-run -a dotnet test "$@"
