#!/usr/bin/env bash
# ./run.sh test   builds everything and runs the tests (under Xvfb)
# ./run.sh start  builds, starts the SQL Server stand-in and the update-server stand-in, and runs the program
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/fonts.conf"
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"

build() {
  dotnet build -c Release stubs/SqlServer -nologo -v q
  dotnet build -c Release stubs/UpdateServer -nologo -v q
  dotnet build tests/PropertyMS.Tests -nologo -v q
}

case "${1:-}" in
  test)
    build
    # the runner runs from the tests' folder in this process (no AppDomain to unload), so the program's
    # Application.StartupPath is that folder, with the report templates beside it
    bin=tests/PropertyMS.Tests/bin/Debug/net48
    cp "$NUGET"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$bin/"
    rm -f "$bin/results.xml"
    # Mono may crash in a GDI+ finalizer after the runner has written its results, so the results decide
    xvfb-run -a mono "$bin/xunit.console.exe" "$bin/PropertyMS.Tests.dll" -noappdomain -parallel none -xml "$bin/results.xml" "${@:2}" || true
    [ -f "$bin/results.xml" ] || { echo "no test results"; exit 1; }
    passed=$(grep -o '<assembly [^>]*' "$bin/results.xml" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
    failed=$(grep -o '<assembly [^>]*' "$bin/results.xml" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]*')
    errors=$(grep -o '<assembly [^>]*' "$bin/results.xml" | grep -o ' errors="[0-9]*"' | grep -o '[0-9]*')
    echo "$passed passed, $((failed + errors)) failed"
    [ "$passed" -gt 0 ] && [ "$((failed + errors))" -eq 0 ]
    ;;
  start)
    build
    data="${PROPERTYMS_DATA:-$HOME/.local/share/PropertyMS}"
    mkdir -p "$data/Soft"
    dotnet stubs/SqlServer/bin/Release/net10.0/SqlServer.dll --port 14330 --data "$data" \
      --create PropertyMS src/Database/Schema.sql src/Database/Seed.sql \
      --create KingdeeAIS src/Database/Kingdee.sql > "$data/sqlserver.log" 2>&1 &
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
