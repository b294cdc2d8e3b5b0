#!/usr/bin/env bash
# Runs the API stub (127.0.0.1:5080) and the app (open http://127.0.0.1:5000); arguments go to the stub, e.g. --data PATH.
set -e
cd "$(dirname "$0")"
dotnet build stubs/FarmApi/FarmApi.csproj
dotnet build FarmApp/FarmApp.csproj
trap 'kill 0' EXIT
dotnet run --no-build --project stubs/FarmApi -- --urls http://127.0.0.1:5080 "$@" &
dotnet run --no-build --project FarmApp -- --urls http://127.0.0.1:5000
