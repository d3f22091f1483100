#!/usr/bin/env bash
# Builds School_Entity, School_BLL, School_Web and the tests, starts MariaDB (db/start-db.sh) and runs
# the tests under Mono with the xunit console runner.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
db/start-db.sh
dotnet build tests/School.Tests -nologo -v q
root=$(dotnet msbuild tests/School.Tests -nologo -getProperty:NuGetPackageRoot)
log=$(mktemp)
set +e
mono "${root%/}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/School.Tests/bin/Debug/net48/School.Tests.dll -parallel none 2>&1 | tee "$log"
rc=${PIPESTATUS[0]}
set -e
awk -F'[:,]' '/Total:/ { t=$2+0; e=$4+0; f=$6+0; s=$8+0 }
  END { printf "tests: %d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }' "$log"
exit "$rc"
