#!/bin/bash
# Starts one program under Mono with the stand-ins it needs: ./start.sh login | installer
set -u
cd "$(dirname "$0")"
export LANG=en_US.UTF-8 MONO_IOMAP=all
# the stand-ins started below are stopped when this script ends
started=()
trap 'for p in "${started[@]}"; do kill "$p" 2>/dev/null; done' EXIT
# the SQL Server stand-in, on a fresh copy of its seed, stopped when the program ends
sqlserver() {
    dotnet build stubs/SqlServer/SqlServer.csproj -c Release -nologo -v q || exit 1
    mono stubs/SqlServer/bin/Release/net48/SqlServer.exe > stubs/SqlServer/bin/Release/sqlserver.log 2>&1 &
    started+=($!)
    log=stubs/SqlServer/bin/Release/sqlserver.log
    for i in $(seq 100); do grep -q listening $log && break; kill -0 ${started[-1]} 2>/dev/null || break; sleep 0.2; done
    grep -q listening $log || { cat $log >&2; echo "the SQL Server stand-in did not start (is port 1433 in use?)" >&2; exit 1; }
}
# Starts the web-service stand-in (stubs/WebServices) on 127.0.0.1 for a program that calls the
# vendor's services, and stops it when this script ends.
start_webservices() {
    dotnet build stubs/WebServices/WebServices.csproj -c Release -nologo -v q >/dev/null || exit 1
    local log; log=$(mktemp)
    mono stubs/WebServices/bin/Release/net48/WebServices.exe >"$log" 2>&1 &
    started+=($!)
    wslog=$log
    for _ in $(seq 60); do grep -q ready "$log" && return; sleep 0.5; done
    echo "web-service stand-in did not start:" >&2; cat "$log" >&2; exit 1
}

case "${1:-}" in
    login)
        dotnet build GSSOLLI/GSSOLLI.csproj -c Release -nologo -v q || exit 1
        # the Dynamics SL screen stand-in, where the logon looks for it (PR\0275000.exe beside it)
        dotnet build stubs/SLScreen/SLScreen.csproj -c Release -nologo -v q || exit 1
        mkdir -p GSSOLLI/bin/Release/net48/PR
        cp stubs/SLScreen/bin/Release/net48/0275000.exe* GSSOLLI/bin/Release/net48/PR/
        # the Center that the logon starts, where it looks first (<its folder>\Syvetix Software\Syvetix Center)
        dotnet build SyvetixCenter/SyvetixCenter.csproj -c Release -nologo -v q || exit 1
        center="GSSOLLI/bin/Release/net48/Syvetix Software/Syvetix Center"
        mkdir -p "$center" && cp -r SyvetixCenter/bin/Release/net48/. "$center/"
        sqlserver
        start_webservices
        shift
        mono GSSOLLI/bin/Release/net48/GSSOLLI.exe "$@"
        ;;
    payments|filings|periods)
        # The deadline calculator examples: payment due dates, filing due dates, deposit periods.
        case "$1" in payments) e=PaymentDueDates;; filings) e=FilingDueDates;; periods) e=DepositPeriods;; esac
        dotnet build examples/$e/$e.csproj -c Release -nologo -v q >/dev/null || exit 1
        [ "$e" = DepositPeriods ] || start_webservices
        mono examples/$e/bin/Release/net48/$e.exe
        ;;
    filingteam)
        # The filing team's engine calls, against the web-service stand-in: ./start.sh filingteam [payroll.xml [atlasID]]
        dotnet build examples/FilingTeam/FilingTeam.csproj -c Release -nologo -v q || exit 1
        shift
        start_webservices
        mono examples/FilingTeam/bin/Release/net48/FilingTeam.exe "${1:-tests/Syvetix.Tests/data/efile-payroll.xml}" "${@:2}"
        ;;
    webservices)
        start_webservices
        echo "web-service stand-in listening (see stubs/WebServices/app.config); Ctrl-C stops it"
        wait
        ;;
    installer)
        # the installer assembly under Mono's installutil; its install package is its own folder
        dotnet build ZCustomInstaller/ZCustomInstaller.csproj -c Release -nologo -v q || exit 1
        sqlserver
        cd ZCustomInstaller/bin/Release/net48
        MONO_PATH="$PWD" mono /usr/lib/mono/4.5/installutil.exe ZCustomInstaller.dll
        ;;
    metabox|formsfilers)
        # The example hosts of the on-screen forms and of the forms filers.
        name=$([ "$1" = metabox ] && echo MetaBox || echo FormsFilers)
        dotnet build examples/$name/${name}Example.csproj -c Release -nologo -v q || exit 1
        start_webservices
        mono examples/$name/bin/Release/net48/${name}Example.exe
        ;;
    center)
        # The Center's calls of the SL wizard and the e-file wizard, one command a run
        dotnet build examples/CenterHost/CenterHost.csproj -c Release -nologo -v q >/dev/null || exit 1
        shift
        sqlserver
        start_webservices
        mono examples/CenterHost/bin/Release/net48/CenterHost.exe "$@"
        rc=$?
        # what the forms service stand-in (DMFService) received
        grep "^forms " "$wslog"
        exit $rc
        ;;
    *)
        echo "usage: ./start.sh login|installer|webservices|payments|filings|periods|filingteam|metabox|formsfilers|center [args]" >&2
        exit 2
        ;;
esac
