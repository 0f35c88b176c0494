#!/usr/bin/env bash
# Inicia a PRISATRO 4100 simulada (stubs/prisatro4100.py, opções repassadas) e o VelveBex ao lado dela.
# As pastas by-id e de mídias são VELVEBEX_BYID e VELVEBEX_MEDIA (temporárias quando não informadas).
set -e
cd "$(dirname "$0")"
dotnet build src/VelveBex.csproj -nologo -v q
gcc -shared -fPIC -o stubs/libmodemlines.so stubs/modemlines.c -ldl
export VELVEBEX_BYID=${VELVEBEX_BYID:-$(mktemp -d)} VELVEBEX_MEDIA=${VELVEBEX_MEDIA:-$(mktemp -d)}
python3 stubs/prisatro4100.py "$@" &
trap 'kill $! 2>/dev/null' EXIT
FONTCONFIG_FILE=$PWD/stubs/fonts.conf LD_PRELOAD=$PWD/stubs/libmodemlines.so mono src/bin/Debug/net48/VelveBex.exe
