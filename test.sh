#!/usr/bin/env bash
# Builds every part that builds here and runs all tests, with Azurite on 127.0.0.1 for the run.
set -euo pipefail
cd "$(dirname "$0")"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
. scripts/azurite.sh
dotnet test "$@"
