#!/bin/bash
# Starts one program under Mono with the stand-ins it needs: ./start.sh login | filingteam
set -u
cd "$(dirname "$0")"
export LANG=en_US.UTF-8 MONO_IOMAP=all
case "${1:-}" in
    login)
        dotnet build 015_SolomonCenterLogin/GSSOLLI.csproj -c Release -nologo -v q || exit 1
        shift
        exec mono 015_SolomonCenterLogin/bin/Release/net48/GSSOLLI.exe "$@"
        ;;
    filingteam)
        # J11 example against the web-service stand-in: ./start.sh filingteam [payroll.xml [atlasID]]
        dotnet build examples/FilingTeam/FilingTeam.csproj -c Release -nologo -v q || exit 1
        dotnet build stubs/WebServices/WebServices.csproj -c Release -nologo -v q || exit 1
        shift
        ws_log=$(mktemp)
        mono stubs/WebServices/bin/Release/net48/WebServices.exe >"$ws_log" 2>&1 &
        ws=$!
        trap 'kill $ws 2>/dev/null' EXIT
        for _ in $(seq 60); do grep -q ready "$ws_log" && break; sleep 0.5; done
        mono examples/FilingTeam/bin/Release/net48/FilingTeam.exe "${1:-tests/Syvetix.Tests/data/efile-payroll.xml}" "${@:2}"
        ;;
    *)
        echo "usage: ./start.sh login|filingteam [args]" >&2
        exit 2
        ;;
esac
