#!/usr/bin/env bash
# Builds the whole solution and runs every test under Mono and Xvfb, with the customs service
# stand-in running on the address in tests/App.config; ends with "N passed, N failed".
set -u
cd "$(dirname "$0")"
dotnet build customs.sln -nologo -v q || exit 1
out=tests/bin/Debug
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
# Application.StartupPath is the runner's folder: a copy beside the tests keeps their files there.
cp -u "$packages"/xunit.runner.console/2.9.3/tools/net452/* "$out"/
export MONO_IOMAP=all
data=$(mktemp -d)
url=$(grep -o 'http://[^"]*' tests/App.config)
(cd "$data" && exec mono "$OLDPWD"/stubs/CustomsService/bin/Debug/CustomsService.exe "$url") &
service=$!
export CUSTOMS_SERVICE_DIR="$data"
trap 'kill $service; rm -rf "$data"' EXIT
sleep 1
log=$(mktemp)
xvfb-run -a mono "$out"/xunit.console.exe "$out"/Customs.Tests.dll -parallel none -verbose 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
summary=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1)
read -r total errors failed skipped <<< "$(echo "$summary" | tr -dc '0-9 ' | tr -s ' ')"
rm -f "$log"
echo "$(( ${total:-0} - ${errors:-0} - ${failed:-0} - ${skipped:-0} )) passed, $(( ${errors:-0} + ${failed:-0} )) failed"
[ -n "$summary" ] && exit "$rc" || exit 1
