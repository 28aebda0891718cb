#!/usr/bin/env bash
# Starts the app the way a phone would, with what it needs from stubs/: the backend stand-in
# (stubs/ApiServer/start.sh: ApiServer and Azurite on loopback ports) in the background, waits
# until both answer, then runs the phone host (stubs/MobileHost) in the foreground with
# EXTERNAL_API_URL, EXTERNAL_API_KEY and WHITELABEL_API_URL pointing at them. When the host ends
# (quit, end of input, Ctrl-C) everything this script started is stopped.
#
#   ./start.sh [REGION] [--staging]     REGION: Cosus (default), Cosca, Cosuk, Picus, Weldenia, Mirefen
#   ./start.sh < commands.txt           the same, reading the screen commands from a file
#
# Settings (environment, with defaults): API_PORT=5000, AZURITE_PORT=10000,
# API_KEY=local-subscription-key; the backend's log is in stubs/ApiServer/bin/state/.
set -euo pipefail

ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
export API_PORT="${API_PORT:-5000}"
export AZURITE_PORT="${AZURITE_PORT:-10000}"
export API_KEY="${API_KEY:-local-subscription-key}"
STATE="${APISERVER_STATE:-$ROOT/stubs/ApiServer/bin/state}"
HOST_DLL="$ROOT/stubs/MobileHost/bin/Release/net10.0/MobileHost.dll"

if ! out="$(dotnet build "$ROOT/stubs/MobileHost/MobileHost.csproj" -c Release -nologo -v q 2>&1)"; then
    echo "$out" >&2
    exit 1
fi

mkdir -p "$STATE"
# The backend runs in a process group of its own, so that it can be stopped as a whole.
setsid "$ROOT/stubs/ApiServer/start.sh" >"$STATE/start.log" 2>&1 &
SERVER=$!
stop() {
    kill -TERM -- "-$SERVER" 2>/dev/null || return 0
    for _ in $(seq 1 50); do
        kill -0 -- "-$SERVER" 2>/dev/null || return 0
        sleep 0.1
    done
    kill -KILL -- "-$SERVER" 2>/dev/null || true
}
trap stop EXIT
trap 'exit 130' INT TERM

answers() { [ "$(curl -s -o /dev/null -w '%{http_code}' "$1" || true)" != "000" ]; }
until answers "http://127.0.0.1:$API_PORT/health" && answers "http://127.0.0.1:$AZURITE_PORT/devstoreaccount1?comp=list"; do
    if ! kill -0 "$SERVER" 2>/dev/null; then
        echo "the backend did not start; see $STATE/start.log" >&2
        exit 1
    fi
    sleep 0.5
done

export EXTERNAL_API_URL="http://127.0.0.1:$API_PORT/api/"
export EXTERNAL_API_KEY="$API_KEY"
export WHITELABEL_API_URL="http://127.0.0.1:$API_PORT/wl/api/"
dotnet "$HOST_DLL" "$@"
