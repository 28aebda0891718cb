#!/usr/bin/env bash
# Starts the backend stand-in on loopback ports: Azurite's blob service (npm azurite 3.37.0, installed
# into stubs/ApiServer/node_modules on first use) and ApiServer, waits until both answer, and stops both
# on exit.
#
#   stubs/ApiServer/start.sh                 run until Ctrl-C
#   stubs/ApiServer/start.sh -- CMD ARGS...  run CMD once both answer, then stop them (exit code of CMD)
#
# Settings (environment, with defaults):
#   API_PORT=5000              ApiServer port on 127.0.0.1
#   AZURITE_PORT=10000         Azurite blob port on 127.0.0.1
#   API_KEY=local-subscription-key      Ocp-Apim-Subscription-Key the main API accepts
#   WL_FUNCTIONS_KEY=YOUR_FUNCTIONS_KEY x-functions-key the album API accepts (the app's own default)
#   APISERVER_STATE=stubs/ApiServer/bin/state   Azurite's data folder (kept between runs)
# CMD gets the settings that point the app here: EXTERNAL_API_URL (main API base, ends with /),
# EXTERNAL_API_KEY, WHITELABEL_API_URL (album API base, ends with /), and AZURITE_BLOB_URL.
set -euo pipefail

DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
API_PORT="${API_PORT:-5000}"
AZURITE_PORT="${AZURITE_PORT:-10000}"
API_KEY="${API_KEY:-local-subscription-key}"
WL_FUNCTIONS_KEY="${WL_FUNCTIONS_KEY:-YOUR_FUNCTIONS_KEY}"
STATE="${APISERVER_STATE:-$DIR/bin/state}"
AZURITE_BIN="$DIR/node_modules/.bin/azurite-blob"

if [ ! -x "$AZURITE_BIN" ]; then
    npm install --no-save --no-package-lock --no-audit --no-fund --prefix "$DIR" azurite@3.37.0 >&2
fi
dotnet build "$DIR/ApiServer.csproj" -c Release -nologo -v q >&2

mkdir -p "$STATE/azurite"
PIDS=()
stop() {
    for pid in "${PIDS[@]}"; do kill "$pid" 2>/dev/null || true; done
    for pid in "${PIDS[@]}"; do wait "$pid" 2>/dev/null || true; done
}
trap stop EXIT
trap 'exit 130' INT TERM

"$AZURITE_BIN" --blobHost 127.0.0.1 --blobPort "$AZURITE_PORT" --location "$STATE/azurite" \
    --skipApiVersionCheck --silent >"$STATE/azurite.log" 2>&1 &
PIDS+=($!)

export AZURITE_BLOB_URL="http://127.0.0.1:$AZURITE_PORT/devstoreaccount1"
ApiServer__BlobEndpoint="$AZURITE_BLOB_URL" ApiServer__ApiKey="$API_KEY" ApiServer__FunctionsKey="$WL_FUNCTIONS_KEY" \
    dotnet "$DIR/bin/Release/net10.0/ApiServer.dll" --urls "http://127.0.0.1:$API_PORT" >"$STATE/apiserver.log" 2>&1 &
PIDS+=($!)

answers() { [ "$(curl -s -o /dev/null -w '%{http_code}' "$1" || true)" != "000" ]; }
for _ in $(seq 1 120); do
    if answers "$AZURITE_BLOB_URL?comp=list" && answers "http://127.0.0.1:$API_PORT/health"; then
        break
    fi
    for pid in "${PIDS[@]}"; do
        kill -0 "$pid" 2>/dev/null || { echo "a service failed to start; see $STATE/*.log" >&2; exit 1; }
    done
    sleep 0.5
done
answers "http://127.0.0.1:$API_PORT/health" || { echo "ApiServer did not answer; see $STATE/apiserver.log" >&2; exit 1; }

export EXTERNAL_API_URL="http://127.0.0.1:$API_PORT/api/"
export EXTERNAL_API_KEY="$API_KEY"
export WHITELABEL_API_URL="http://127.0.0.1:$API_PORT/wl/api/"
echo "ApiServer on http://127.0.0.1:$API_PORT, Azurite blobs on $AZURITE_BLOB_URL" >&2

if [ "${1:-}" = "--" ]; then
    shift
    set +e
    "$@"
    code=$?
    exit $code
fi
wait -n "${PIDS[@]}"
