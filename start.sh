#!/bin/bash
# Starts one program under Mono with the stand-ins it needs: ./start.sh login | installer
set -u
cd "$(dirname "$0")"
export LANG=en_US.UTF-8 MONO_IOMAP=all
# the SQL Server stand-in, on a fresh copy of its seed, stopped when the program ends
sqlserver() {
    dotnet build stubs/SqlServer/SqlServer.csproj -c Release -nologo -v q || exit 1
    mono stubs/SqlServer/bin/Release/net48/SqlServer.exe > stubs/SqlServer/bin/Release/sqlserver.log 2>&1 &
    sqlpid=$!
    trap 'kill $sqlpid 2>/dev/null' EXIT
    log=stubs/SqlServer/bin/Release/sqlserver.log
    for i in $(seq 100); do grep -q listening $log && break; kill -0 $sqlpid 2>/dev/null || break; sleep 0.2; done
    grep -q listening $log || { cat $log >&2; echo "the SQL Server stand-in did not start (is port 1433 in use?)" >&2; exit 1; }
}
case "${1:-}" in
    login)
        dotnet build 015_SolomonCenterLogin/GSSOLLI.csproj -c Release -nologo -v q || exit 1
        # the Dynamics SL screen stand-in, where the logon looks for it (PR\0275000.exe beside it)
        dotnet build stubs/SLScreen/SLScreen.csproj -c Release -nologo -v q || exit 1
        mkdir -p 015_SolomonCenterLogin/bin/Release/net48/PR
        cp stubs/SLScreen/bin/Release/net48/0275000.exe* 015_SolomonCenterLogin/bin/Release/net48/PR/
        sqlserver
        shift
        mono 015_SolomonCenterLogin/bin/Release/net48/GSSOLLI.exe "$@"
        ;;
    installer)
        # the installer assembly under Mono's installutil; its install package is its own folder
        dotnet build 001_SyvetixSyvetixCenter/ZCustomInstaller.csproj -c Release -nologo -v q || exit 1
        sqlserver
        cd 001_SyvetixSyvetixCenter/bin/Release/net48
        MONO_PATH="$PWD" mono /usr/lib/mono/4.5/installutil.exe ZCustomInstaller.dll
        ;;
    *)
        echo "usage: ./start.sh login [args] | installer" >&2
        exit 2
        ;;
esac
