#!/usr/bin/env bash
# Starts OrderMonkey as a user runs it: the private MariaDB server (tools/mariadb.sh), the
# mail-client stand-in (MAPI_OUTBOX, default /tmp/mapi-outbox), the PDF viewer and print
# stand-ins (stubs/pdf first on PATH), then the program; arguments such as -offline are handed on.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
"$root/tools/mariadb.sh" start
export MAPI_OUTBOX=${MAPI_OUTBOX:-/tmp/mapi-outbox}
export PATH=$root/stubs/pdf:$PATH
export MONO_IOMAP=all
exec mono "$root/OrderMonkey/bin/Debug/net48/OrderMonkey.exe" "$@"
