#!/usr/bin/env bash
# Starts the customs service stand-in on the address in the program's configuration (its
# database is data/customs.db, made from the schema on the first start), then the program; the
# service stops when the program ends. Run ./test.sh or dotnet build customs.sln first.
set -u
cd "$(dirname "$0")"
export MONO_IOMAP=all
mkdir -p data
url=$(grep -o 'http://[^"]*' customs/App.config)
(cd data && exec mono ../stubs/CustomsService/bin/Debug/CustomsService.exe "$url") &
service=$!
trap 'kill $service' EXIT
sleep 1
mono customs/bin/Debug/customs.exe
