#!/usr/bin/env bash
# ./run.sh test   builds everything and runs the tests (under Xvfb)
# ./run.sh start  builds, starts the SQL Server stand-in and the update-server stand-in, and runs the program
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"

build() {
  dotnet build -c Release stubs/SqlServer -nologo -v q
  dotnet build -c Release stubs/UpdateServer -nologo -v q
  dotnet build tests/PropertyMS.Tests -nologo -v q
}

case "${1:-}" in
  test)
    build
    xvfb-run -a mono "$NUGET/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
      tests/PropertyMS.Tests/bin/Debug/net48/PropertyMS.Tests.dll -parallel none "${@:2}"
    ;;
  start)
    build
    data="${PROPERTYMS_DATA:-$HOME/.local/share/PropertyMS}"
    mkdir -p "$data/Soft"
    dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 14330 --data "$data" \
      --create PropertyMS src/Database/Schema.sql src/Database/Seed.sql > "$data/sqlserver.log" 2>&1 &
    sql=$!
    dotnet stubs/UpdateServer/bin/Release/net10.0/UpdateServer.dll --port 14331 --dir "$data/Soft" > "$data/update.log" 2>&1 &
    upd=$!
    trap 'kill $sql $upd 2>/dev/null' EXIT
    until grep -q listening "$data/sqlserver.log" 2>/dev/null; do sleep 0.2; done
    mono src/bin/Debug/net48/PropertyMS.exe
    ;;
  *)
    echo "usage: $0 test|start" >&2; exit 2 ;;
esac
