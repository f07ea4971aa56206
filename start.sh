#!/bin/bash
# Starts one program under Mono with the stand-ins it needs: ./start.sh login
set -u
cd "$(dirname "$0")"
export LANG=en_US.UTF-8 MONO_IOMAP=all
# Starts the web-service stand-in (stubs/WebServices) on 127.0.0.1 for a program that calls the
# vendor's services, and stops it when this script ends.
start_webservices() {
    dotnet build stubs/WebServices/WebServices.csproj -c Release -nologo -v q >/dev/null || exit 1
    local log; log=$(mktemp)
    mono stubs/WebServices/bin/Release/net48/WebServices.exe >"$log" 2>&1 &
    local pid=$!
    trap "kill $pid 2>/dev/null" EXIT
    for _ in $(seq 60); do grep -q ready "$log" && return; sleep 0.5; done
    echo "web-service stand-in did not start:" >&2; cat "$log" >&2; exit 1
}

case "${1:-}" in
    login)
        dotnet build 015_SolomonCenterLogin/GSSOLLI.csproj -c Release -nologo -v q || exit 1
        shift
        exec mono 015_SolomonCenterLogin/bin/Release/net48/GSSOLLI.exe "$@"
        ;;
    webservices)
        start_webservices
        echo "web-service stand-in listening (see stubs/WebServices/app.config); Ctrl-C stops it"
        wait
        ;;
    metabox|formsfilers)
        # The example hosts of the on-screen forms (J22) and the forms filers (J21).
        name=$([ "$1" = metabox ] && echo MetaBox || echo FormsFilers)
        dotnet build examples/$name/${name}Example.csproj -c Release -nologo -v q || exit 1
        start_webservices
        mono examples/$name/bin/Release/net48/${name}Example.exe
        ;;
    *)
        echo "usage: ./start.sh login|webservices|metabox|formsfilers [args]" >&2
        exit 2
        ;;
esac
