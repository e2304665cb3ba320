#!/usr/bin/env bash
# Starts the program with the stand-in of stubs/ (standin.py on 127.0.0.1:18080) for the vendor's web
# services and the catalogue sites. Before the first start it points the program's proxy option at
# the stand-in and its download folder (SaveTo) at ~/Downloads/AnimeDownloader; both stay as the user
# sets them afterwards. Without a screen the window opens under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -c Release -nologo -v q
python3 stubs/standin.py 18080 2>/dev/null & standin=$!
trap 'kill $standin 2>/dev/null' EXIT
cd src/bin/Release/net48
mkdir -p "$HOME/Downloads/AnimeDownloader"
python3 - "$HOME/Downloads/AnimeDownloader" <<'PY'
import sqlite3, sys
db = sqlite3.connect('UserData/AnimeDownloader.db')
db.executescript(open('schema.sql').read())
for key, value in (('ProxyIP', '127.0.0.1'), ('ProxyPort', '18080'), ('SaveTo', sys.argv[1])):
    db.execute('UPDATE "Option" SET "Value" = ? WHERE "Key" = ? AND "Value" = \'\'', (value, key))
db.commit()
PY
if [ -n "${DISPLAY:-}" ]; then mono AnimeDownloader.exe; else xvfb-run -a mono AnimeDownloader.exe; fi
