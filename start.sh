#!/bin/bash
# Starts one program under Mono with the stand-ins it needs: ./start.sh login
set -u
cd "$(dirname "$0")"
export LANG=en_US.UTF-8 MONO_IOMAP=all
case "${1:-}" in
    login)
        dotnet build 015_SolomonCenterLogin/GSSOLLI.csproj -c Release -nologo -v q || exit 1
        shift
        exec mono 015_SolomonCenterLogin/bin/Release/net48/GSSOLLI.exe "$@"
        ;;
    payments|filings|periods)
        # The deadline calculator examples (J17, J18, J19).
        case "$1" in payments) e=PaymentDueDates;; filings) e=FilingDueDates;; periods) e=DepositPeriods;; esac
        dotnet build examples/$e/$e.csproj -c Release -nologo -v q || exit 1
        exec mono examples/$e/bin/Release/net48/$e.exe
        ;;
    *)
        echo "usage: ./start.sh login|payments|filings|periods [args]" >&2
        exit 2
        ;;
esac
