#!/usr/bin/env bash
# Starts School_Web: builds it, starts MariaDB (db/start-db.sh), fastcgi-mono-server4 and nginx on
# 127.0.0.1, and prints the page's address. Ports: WEB_PORT (8080), FCGI_PORT (9000).
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
web_port=${WEB_PORT:-8080}
fcgi_port=${FCGI_PORT:-9000}
webroot=$(pwd)/School_Web
run=$(pwd)/.data/web
mkdir -p "$run"
db/start-db.sh
dotnet build School_Web -nologo -v q
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
sleep 1
nohup fastcgi-mono-server4 /applications=/:"$webroot" /socket=tcp:127.0.0.1:"$fcgi_port" \
  >"$run/fastcgi.log" 2>&1 &
echo $! >"$run/fastcgi.pid"
sed -e "s#WEBROOT#$webroot#g" -e "s#WEB_PORT#$web_port#g" -e "s#FCGI_PORT#$fcgi_port#g" \
  -e "s#RUNDIR#$run#g" scripts/nginx.conf >"$run/nginx.conf"
nginx -c "$run/nginx.conf"
echo "http://127.0.0.1:$web_port/admin/student/studentmanage.aspx"
