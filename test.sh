#!/usr/bin/env bash
# Installs what is missing (Mono, PostgreSQL), sets up the database, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q mono-complete
fi
bash db/setup
dotnet test tests/BRARORIA.EHR.Library.Tests.csproj
