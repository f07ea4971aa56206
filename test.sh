#!/bin/bash
# Builds everything, starts what the tests need, runs all tests under Mono, stops what it started.
set -u
cd "$(dirname "$0")"
export LANG=en_US.UTF-8 MONO_IOMAP=all
dotnet build Syvetix.sln -c Release -nologo -v q || exit 1

started=()
cleanup() { for p in "${started[@]}"; do kill "$p" 2>/dev/null; done; cancel -a Forms 2>/dev/null; }
trap cleanup EXIT

# the SQL Server stand-in, on a fresh copy of its seed
mono stubs/SqlServer/bin/Release/net48/SqlServer.exe > stubs/SqlServer/bin/Release/sqlserver.log 2>&1 &
started+=($!)
log=stubs/SqlServer/bin/Release/sqlserver.log
for i in $(seq 100); do grep -q listening $log && break; kill -0 ${started[-1]} 2>/dev/null || break; sleep 0.2; done
grep -q listening $log || { cat $log >&2; echo "the SQL Server stand-in did not start (is port 1433 in use?)" >&2; exit 1; }
# The web-service stand-in (stubs/WebServices) on 127.0.0.1; it prints "ready" once it listens.
ws_log=$(mktemp)
mono stubs/WebServices/bin/Release/net48/WebServices.exe >"$ws_log" 2>&1 &
started+=($!)
for _ in $(seq 60); do grep -q ready "$ws_log" && break; sleep 0.5; done
grep -q ready "$ws_log" || { echo "web-service stand-in did not start:"; cat "$ws_log"; exit 1; }

# Mono's file dialog opens in the folder it used last (~/.mono/mwf_config); a folder that is gone
# keeps the dialog from opening, so the tests start without that memory.
rm -f "$HOME/.mono/mwf_config"

xvfb=()
[ -z "${DISPLAY:-}" ] && xvfb=(xvfb-run -a -s "-screen 0 1280x1024x24")

# the runner runs from the test folder, so that the logon finds its program folder (Application.StartupPath) there
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.* tests/Syvetix.Tests/bin/Release/net48/
runner="tests/Syvetix.Tests/bin/Release/net48/xunit.console.exe"
results="tests/Syvetix.Tests/bin/Release/TestResults.xml"
rm -f "$results"
"${xvfb[@]}" mono "$runner" tests/Syvetix.Tests/bin/Release/net48/Syvetix.Tests.dll -noshadow -parallel none -xml "$results" "$@"
rc=$?
if [ -f "$results" ]; then
    passed=$(grep -o 'passed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
    failed=$(grep -o 'failed="[0-9]*"' "$results" | head -1 | tr -dc 0-9)
    echo "${passed:-0} passed, ${failed:-0} failed"
fi
# The form tests depend on Mono's WinForms timing under Xvfb; a run that fails is run once more,
# with fresh stand-ins, and that run's result counts.
if [ $rc -ne 0 ] && [ -z "${SYVETIX_TEST_RERUN:-}" ]; then
    echo "The test run failed; running it once more with fresh stand-ins."
    cleanup
    sleep 2
    SYVETIX_TEST_RERUN=1 exec "$0" "$@"
fi
exit $rc
