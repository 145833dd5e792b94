#!/usr/bin/env bash
# Starts the dataroom server stand-in (stubs/DataroomServer, built by `dotnet build`) in the
# background on 127.0.0.1 with fresh data from seed.xml. Makes its self-signed certificate for
# 127.0.0.1 when missing and adds it to Mono's trust store (cert-sync --user), so the client's
# own certificate check accepts it.
#   start.sh [PORT]      (default: any free port)
#   start.sh stop
# Writes to $DATAROOM_SERVER_DIR (default ${TMPDIR:-/tmp}/dataroomserver):
#   server.url (https://127.0.0.1:PORT/, read by the tests), server.pid, server.log, data/, bin/, cert files.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dir="${DATAROOM_SERVER_DIR:-${TMPDIR:-/tmp}/dataroomserver}"
mkdir -p "$dir"

if [ -f "$dir/server.pid" ]; then
  kill "$(cat "$dir/server.pid")" 2>/dev/null || true
  rm -f "$dir/server.pid" "$dir/server.url"
fi
[ "${1:-}" = "stop" ] && exit 0

if [ ! -f "$dir/server.pfx" ]; then
  # a subject of its own: Mono's store files certificates by subject hash
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/O=Dataroom server stand-in $(date +%s)/CN=127.0.0.1" \
    -addext "subjectAltName=IP:127.0.0.1" -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
  # legacy PBE/MAC: Mono's PKCS#12 reader does not know OpenSSL 3's defaults
  openssl pkcs12 -export -in "$dir/cert.pem" -inkey "$dir/key.pem" -out "$dir/server.pfx" -passout pass: \
    -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
fi
# cert-sync --user replaces the user's store with the bundle it is given: keep the certificates already there
store="$HOME/.config/.mono/new-certs/Trust"
cat "$dir/cert.pem" $(ls "$store"/*.0 2>/dev/null) >"$dir/trust.pem"
cert-sync --user "$dir/trust.pem" >/dev/null

exe="$here/bin/Debug/DataroomServer.exe"
[ -f "$exe" ] || { echo "build it first: dotnet build $here/DataroomServer.csproj" >&2; exit 1; }
# runs from a copy, so a rebuild does not overwrite the assemblies in use
rm -rf "$dir/data" "$dir/bin"
mkdir -p "$dir/data" "$dir/bin"
cp -r "$(dirname "$exe")/." "$dir/bin/"
nohup mono "$dir/bin/DataroomServer.exe" --port "${1:-0}" --data "$dir/data" --cert "$dir/server.pfx" --seed "$here/seed.xml" >"$dir/server.log" 2>&1 &
echo $! >"$dir/server.pid"
for _ in $(seq 1 100); do
  url=$(sed -n 's/^Listening on //p' "$dir/server.log")
  if [ -n "$url" ]; then echo "$url" >"$dir/server.url"; echo "dataroom server stand-in: $url (pid $(cat "$dir/server.pid"))"; exit 0; fi
  kill -0 "$(cat "$dir/server.pid")" 2>/dev/null || break
  sleep 0.1
done
cat "$dir/server.log" >&2
exit 1
