#!/usr/bin/env bash
# Installs what is missing (Debian 12, as root), builds everything and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-complete mono-fastcgi-server4 nginx libjs-jquery sqlite3; do dpkg -s $p >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need; fi
dotnet build LS/Ralvorix.csproj -nologo -v q -clp:ErrorsOnly
dotnet build tests/Tests.csproj -nologo -v q -clp:ErrorsOnly
mkdir -p tests/TestResults
export MONO_IOMAP=all
packages=$(dotnet nuget locals global-packages -l | sed "s/^[^:]*: //")
mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" tests/bin/Debug/net48/Tests.dll -xml tests/TestResults/results.xml -parallel none
