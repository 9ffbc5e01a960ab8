#!/usr/bin/env bash
# ./run.sh test   builds everything and runs the tests (under Xvfb)
# ./run.sh start  builds, starts the SQL Server stand-in and the update-server stand-in, and runs the program
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
export FONTCONFIG_FILE="$PWD/fonts.conf"
NUGET="${NUGET_PACKAGES:-$HOME/.nuget/packages}"

# the stand-ins, then the given project (the tests build the program too)
build() {
  dotnet build -c Release stubs/SqlServer -nologo -v q
  dotnet build -c Release stubs/UpdateServer -nologo -v q
  dotnet build "$1" -nologo -v q
}

case "${1:-}" in
  test)
    build tests/PropertyMS.Tests
    # the runner runs from the tests' folder in this process (no AppDomain to unload), so the program's
    # Application.StartupPath is that folder, with the report templates beside it
    bin="$PWD/tests/PropertyMS.Tests/bin/Debug/net48"
    cp "$NUGET"/xunit.runner.console/2.9.3/tools/net48/xunit.* "$bin/"
    # Mono may crash or hang in a GDI+ finalizer after the runner has written its results, so the results
    # decide: once they are complete, the run gets a few seconds to end before it is stopped; a run that
    # crashes or hangs before that (Mono's native GDI+ errors; a hung run is stopped after 5 minutes) leaves none and gets one more try
    run_tests() {
      rm -f "$bin/results.xml"
      # a home of its own: Mono's file dialog remembers its last folder in ~/.mono and fails on one that is gone
      rm -rf "$bin/home"; mkdir -p "$bin/home"
      HOME="$bin/home" timeout 300 xvfb-run -a mono "$bin/xunit.console.exe" "$bin/PropertyMS.Tests.dll" -noappdomain -parallel none -xml "$bin/results.xml" "$@" &
      local runner=$!
      while kill -0 $runner 2>/dev/null && ! grep -qs '</assemblies>' "$bin/results.xml"; do sleep 2; done
      for _ in $(seq 5); do kill -0 $runner 2>/dev/null || break; sleep 1; done
      pkill -f "$bin/xunit.console.exe" 2>/dev/null || true
      pkill -f "$PWD/stubs/" 2>/dev/null || true   # stand-ins a stopped run left
      wait $runner 2>/dev/null || true
      grep -qs '</assemblies>' "$bin/results.xml" || { echo "no test results for: $*"; return 1; }
    }
    count() { grep -o '<assembly [^>]*' "$bin/results.xml" | grep -o " $1=\"[0-9]*\"" | grep -o '[0-9]*'; }
    passed=0; failed=0
    # one runner for the given arguments; a GUI test under Mono now and then loses a window event, so the
    # failed tests get one more run on their own
    run_set() {
      run_tests "$@" || run_tests "$@" || { failed=$((failed + 1)); return; }
      local p f retry args=()
      p=$(count passed); f=$(( $(count failed) + $(count errors) ))
      retry=$(grep -o '<test [^>]*result="Fail"' "$bin/results.xml" | grep -o ' method="[^"]*"\| type="[^"]*"' | sed 's/.*="//;s/"$//' | paste -d. - - | sort -u || true)
      if [ -n "$retry" ]; then
        for m in $retry; do args+=(-method "$m"); done
        echo "retrying: $retry"
        if run_tests "${args[@]}"; then p=$((p + $(count passed))); f=$(( $(count failed) + $(count errors) )); fi
      fi
      passed=$((passed + p)); failed=$((failed + f))
    }
    if [ $# -gt 1 ]; then
      run_set "${@:2}"
    else
      # a runner per test class: a long run under Mono is more likely to meet a GDI+ crash, which then costs one class
      for c in $(grep -ho 'public \(partial \)\?class [A-Za-z]*Tests\b' tests/PropertyMS.Tests/*.cs | awk '{print $NF}' | sort -u); do
        run_set -class "PropertyMS.Tests.$c"
      done
    fi
    echo "$passed passed, $failed failed"
    [ "$passed" -gt 0 ] && [ "$failed" -eq 0 ]
    ;;
  start)
    build src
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
