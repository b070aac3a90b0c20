#!/usr/bin/env bash
# Builds and starts the console on http://127.0.0.1:$PORT/ (default 8080): nginx in front of
# fastcgi-mono-server4. The database is created from schema.sql when there is none.
# SQLSERVER_STANDIN_DATA names another data folder than Web/App_Data; NO_BUILD=1 skips the build.
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-$((PORT + 1000))}
[ "${NO_BUILD:-}" = 1 ] || dotnet build LS/Ralvorix.csproj -nologo -v q -clp:ErrorsOnly
run="$PWD/.run/$PORT"
rm -rf "$run" && mkdir -p "$run/tmp"
export TMPDIR="$run/tmp" MONO_IOMAP=all
connection=$(sed -n 's/.*name="db" connectionString="\([^"]*\)".*/\1/p' Web/web.config)
SQLSERVER_STANDIN_DATA="${SQLSERVER_STANDIN_DATA:-$PWD/Web/App_Data}" mono Web/bin/SqlServerStandIn.exe "$connection" schema.sql
sed -e "s#@PORT@#$PORT#; s#@FASTCGI_PORT@#$FASTCGI_PORT#; s#@WEB@#$PWD/Web#" conf/nginx.conf > "$run/nginx.conf"
trap 'kill $(jobs -p) 2>/dev/null' EXIT
fastcgi-mono-server4 --applications=/:"$PWD/Web" --socket=tcp:127.0.0.1:$FASTCGI_PORT > "$run/fastcgi.log" 2>&1 &
nginx -p "$run" -c nginx.conf -e error.log -g 'daemon off;' &
echo "Console: http://127.0.0.1:$PORT/"
wait
