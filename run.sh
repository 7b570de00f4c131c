#!/bin/bash
# Builds the program if needed and starts the host (BeldeFen.exe) under Mono.
set -e
cd "$(dirname "$0")"
[ -e bin/BeldeFen.exe ] || dotnet build BeldeFen.slnx -nologo -v q
export MONO_IOMAP=all
exec mono bin/BeldeFen.exe "$@"
