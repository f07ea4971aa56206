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
    *)
        echo "usage: ./start.sh login [args]" >&2
        exit 2
        ;;
esac
