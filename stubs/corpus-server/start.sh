#!/usr/bin/env bash
# Starts the program with the stand-in corpus data server: builds it, computes the sample corpora
# into the build output folder, serves them on 127.0.0.1:$PORT (8642 unless set), points the
# "webDirectory" preference at them and runs the program from that folder.
set -e
cd "$(dirname "$0")/../.."
dotnet build prirofen.csproj -nologo -v q
OUT=bin/Debug/net48
python3 stubs/corpus-server/make_corpora.py "$OUT"
PORT=${PORT:-8642}
python3 -m http.server --bind 127.0.0.1 "$PORT" --directory "$OUT/www" >/dev/null 2>&1 &
SERVER=$!
trap 'kill $SERVER' EXIT
mkdir -p "$OUT/dependencies/temp"
PREFS="$OUT/dependencies/temp/$(hostname | tr -cd 'A-Za-z0-9 -').ini"
{ grep -v '^webDirectory' "$PREFS" 2>/dev/null || true; printf 'webDirectory\thttp://127.0.0.1:%s/\n' "$PORT"; } > "$PREFS.new"
mv "$PREFS.new" "$PREFS"
cd "$OUT"
mono prirofen.exe
