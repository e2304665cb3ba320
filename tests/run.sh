#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-in of stubs/ on 127.0.0.1:18080 and runs every
# test under Xvfb with xunit's console runner. The runner runs beside the tests, without an
# AppDomain and with the program's own App.config as its configuration, so the tests read the
# settings the program reads. The last line reads "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/AnimeDownloader.Tests -c Release -nologo -v q || exit 1
python3 stubs/standin.py 18080 2>/dev/null & standin=$!
trap 'kill $standin 2>/dev/null' EXIT
for _ in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/18080) 2>/dev/null && break; sleep 0.1; done
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48"
cd tests/AnimeDownloader.Tests/bin/Release/net48
cp "$runner"/xunit.console.exe "$runner"/xunit.runner.*.dll .
cp AnimeDownloader.exe.config xunit.console.exe.config
rm -f UserData/AnimeDownloader.db
timeout 1200 xvfb-run -a mono xunit.console.exe AnimeDownloader.Tests.dll -noappdomain | tee /tmp/animedl-tests.log
status=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' /tmp/animedl-tests.log | tail -1)
read -r total errors failed skipped <<<"$(echo "$summary" | tr -dc '0-9 ,' | tr ',' ' ')"
echo "$((${total:-0} - ${failed:-0} - ${skipped:-0})) passed, $((${failed:-0} + ${errors:-0})) failed"
[ -n "$summary" ] && [ "$status" -eq 0 ]
