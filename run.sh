#!/usr/bin/env bash
# Builds and runs the DLMS Web API on this machine.
#   ./run.sh test   builds everything, starts the site and its services, runs the tests, stops all
#   ./run.sh start  builds everything and starts the site on http://127.0.0.1:8080/ until Ctrl-C
set -euo pipefail
cd "$(dirname "$0")"
top=$(pwd)
run="$top/.run"
mode=${1:-}
case "$mode" in test|start) ;; *) echo "usage: $0 test|start"; exit 2 ;; esac

install_missing() {
  local need=()
  command -v mono >/dev/null || need+=(mono-complete)
  command -v fastcgi-mono-server4 >/dev/null || need+=(mono-fastcgi-server4)
  command -v nginx >/dev/null || need+=(nginx-light)
  command -v curl >/dev/null || need+=(curl)
  command -v pg_ctlcluster >/dev/null || need+=(postgresql)
  if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
  fi
}

pids=()
stop_all() {
  for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done
  [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
  wait 2>/dev/null || true
}

# PostgreSQL holds the data: database dlms, role dlms, the tables and procedures of db/.
# The test run makes the database anew; the start keeps its rows and reloads the procedures.
start_db() {
  pg_ctlcluster 15 main start 2>/dev/null || pg_ctlcluster 15 main status >/dev/null
  local psql=(su postgres -c)
  "${psql[@]}" "psql -qtAc \"SELECT 1 FROM pg_roles WHERE rolname='dlms'\"" | grep -q 1 ||
    "${psql[@]}" "psql -qc \"CREATE ROLE dlms LOGIN PASSWORD 'dlms'\""
  if [ "$mode" = test ]; then "${psql[@]}" "dropdb --if-exists dlms"; fi
  if ! "${psql[@]}" "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname='dlms'\"" | grep -q 1; then
    "${psql[@]}" "createdb -O dlms dlms"
    PGPASSWORD=dlms psql -q -h 127.0.0.1 -U dlms -d dlms -v ON_ERROR_STOP=1 -f db/schema.sql
    load_functions
    PGPASSWORD=dlms psql -q -h 127.0.0.1 -U dlms -d dlms -v ON_ERROR_STOP=1 -f db/seed.sql
  else
    load_functions
  fi
}
load_functions() {
  for f in db/functions/*.sql; do
    PGPASSWORD=dlms psql -q -h 127.0.0.1 -U dlms -d dlms -v ON_ERROR_STOP=1 -f "$f"
  done
}

# stubs/SqlServer: the SQL Server stand-in on 127.0.0.1:1433, handing each call on to PostgreSQL.
# stubs/EmailApi: the e-mail API stand-in on 127.0.0.1:8025, writing each mail as files into $DLMS_MAIL_DIR.
export DLMS_MAIL_DIR="$run/mail"
start_stubs() {
  mkdir -p "$run"
  if [ "$mode" = test ]; then rm -rf "$DLMS_MAIL_DIR"; fi
  dotnet "$top/stubs/EmailApi/bin/Release/net10.0/EmailApi.dll" > "$run/emailapi.log" 2>&1 &
  pids+=($!)
  for _ in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/8025) 2>/dev/null && break; sleep 1; done
  (exec 3<>/dev/tcp/127.0.0.1/8025) 2>/dev/null || { echo "the e-mail stand-in did not start; see $run/emailapi.log"; return 1; }
  dotnet "$top/stubs/SqlServer/bin/Release/net10.0/SqlServer.dll" > "$run/sqlserver.log" 2>&1 &
  pids+=($!)
  for _ in $(seq 1 30); do
    (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && return 0
    sleep 1
  done
  echo "the SQL Server stand-in did not start; see $run/sqlserver.log"; return 1
}

# stubs/BizTalkCad: the CAD link's BizTalk WCF service stand-in on 127.0.0.1:9410 (Web.config's client endpoint).
start_cad() {
  dotnet "$top/stubs/BizTalkCad/bin/Release/net10.0/BizTalkCad.dll" > "$run/biztalkcad.log" 2>&1 &
  pids+=($!)
  for _ in $(seq 1 30); do
    (exec 3<>/dev/tcp/127.0.0.1/9410) 2>/dev/null && return 0
    sleep 1
  done
  echo "the BizTalk CAD stand-in did not start; see $run/biztalkcad.log"; return 1
}

start_site() {
  mkdir -p "$run" "$top/src/App_Data/barcodes"
  cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_body_temp_path $run;
  fastcgi_temp_path $run;
  client_max_body_size 50m;
  server {
    listen 127.0.0.1:8080;
    root $top/src;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
  MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$top/src/" /socket=tcp:127.0.0.1:9000 \
    > "$run/fastcgi.log" 2>&1 &
  pids+=($!)
  nginx -c "$run/nginx.conf" -p "$run"
  for _ in $(seq 1 180); do
    if curl -s -o /dev/null -w '%{http_code}' http://127.0.0.1:8080/api/values | grep -q 200; then
      echo "site up on http://127.0.0.1:8080/"; return 0
    fi
    sleep 1
  done
  echo "site did not start; see $run/fastcgi.log"; cat "$run/fastcgi.log"; return 1
}

install_missing
trap stop_all EXIT
dotnet build src/DLMSWebAPI.csproj -nologo -v q
dotnet build stubs/SqlServer/SqlServer.csproj -c Release -nologo -v q
dotnet build stubs/BizTalkCad/BizTalkCad.csproj -c Release -nologo -v q
dotnet build stubs/EmailApi/EmailApi.csproj -c Release -nologo -v q
start_db
start_stubs
start_cad
start_site
if [ "$mode" = test ]; then
  dotnet test tests/DLMSWebAPI.Tests.csproj -nologo
else
  echo "press Ctrl-C to stop"
  wait
fi
