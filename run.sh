#!/bin/bash
# Builds the program if needed, starts PostgreSQL and the SQL Server stand-in, then the host
# (BeldeFen.exe) under Mono.
set -e
cd "$(dirname "$0")"
[ -e bin/BeldeFen.exe ] || dotnet build BeldeFen.slnx -nologo -v q
scripts/servers.sh start
export MONO_IOMAP=all
exec mono bin/BeldeFen.exe "$@"
