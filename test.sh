#!/bin/bash
# Builds everything, starts the servers (scripts/servers.sh: PostgreSQL, the SQL Server stand-in, the
# file-archive stand-in, vsftpd) and runs all
# tests under Mono inside Xvfb, installing what is missing.
set -e
cd "$(dirname "$0")"
need=""
command -v mono >/dev/null || need="$need mono-complete"
command -v xvfb-run >/dev/null || need="$need xvfb xauth"
[ -e /usr/lib/libgdiplus.so ] || [ -e /usr/lib/x86_64-linux-gnu/libgdiplus.so.0 ] || ls /usr/lib/libgdiplus.so* >/dev/null 2>&1 || need="$need libgdiplus"
if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need
fi
export MONO_IOMAP=all
dotnet build BeldeFen.slnx -nologo -v q
# Servers left running by an earlier run are started again, so the tests find database/ freshly loaded.
scripts/servers.sh stop
scripts/servers.sh start
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Tests.csproj --no-build -nologo
