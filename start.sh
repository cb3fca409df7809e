#!/usr/bin/env bash
# Starts the site: MariaDB (the SQL Server stand-in) with the schema and, unless DEMO=0, the demo
# data, Mono's FastCGI server and nginx at http://127.0.0.1:$PORT/.   bash start.sh stop   ends them.
# Settings: PORT (8080), FCGI_PORT (9000), DB_PORT (3306), DB_NAME (lsweb), RUN_DIR (/tmp/lsweb-$PORT).
set -euo pipefail
cd "$(dirname "$0")"
PORT=${PORT:-8080} FCGI_PORT=${FCGI_PORT:-9000} DB_PORT=${DB_PORT:-3306} DB_NAME=${DB_NAME:-lsweb}
RUN_DIR=${RUN_DIR:-/tmp/lsweb-$PORT} SITE=$PWD/web
export MONO_IOMAP=all

stop() {
  for p in nginx fastcgi mariadb; do
    [ -f "$RUN_DIR/$p.pid" ] && kill "$(cat "$RUN_DIR/$p.pid")" 2>/dev/null || true
    rm -f "$RUN_DIR/$p.pid"
  done
  sleep 1
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi

missing=""
command -v mono >/dev/null || missing="$missing mono-devel"
command -v fastcgi-mono-server4 >/dev/null || missing="$missing mono-fastcgi-server4"
command -v nginx >/dev/null || missing="$missing nginx"
command -v mariadbd >/dev/null || missing="$missing mariadb-server"
if [ -n "$missing" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
fi

dotnet build Console.slnx -nologo -v q
stop
mkdir -p "$RUN_DIR"

# MariaDB in SQL Server mode, a fresh data folder each start.
rm -rf "$RUN_DIR/db" && mkdir -p "$RUN_DIR/db"
mariadb-install-db --user=root --datadir="$RUN_DIR/db" --auth-root-authentication-method=socket >"$RUN_DIR/db-install.log" 2>&1
mariadbd --user=root --datadir="$RUN_DIR/db" --port="$DB_PORT" --bind-address=127.0.0.1 \
  --socket="$RUN_DIR/db.sock" --pid-file="$RUN_DIR/mariadb.pid" --sql-mode=MSSQL \
  --character-set-server=utf8mb4 --lower-case-table-names=1 >"$RUN_DIR/db.log" 2>&1 &
for i in $(seq 60); do mariadb --socket="$RUN_DIR/db.sock" -e 'select 1' >/dev/null 2>&1 && break; sleep 0.5; done
sql() { mariadb --socket="$RUN_DIR/db.sock" "$@"; }
sql -e "CREATE DATABASE $DB_NAME; CREATE USER IF NOT EXISTS 'lsweb'@'127.0.0.1' IDENTIFIED BY 'lsweb';
        GRANT ALL ON $DB_NAME.* TO 'lsweb'@'127.0.0.1';"
sql "$DB_NAME" < db/schema.sql
[ "${DEMO:-1}" = 0 ] || sql "$DB_NAME" < db/demo.sql

cat > "$SITE/connections.config" <<XML
<connectionStrings>
  <add name="LS" providerName="SqlServerStandIn" connectionString="Server=127.0.0.1;Port=$DB_PORT;Database=$DB_NAME;User ID=lsweb;Password=lsweb;Allow User Variables=true" />
</connectionStrings>
XML

fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:"$FCGI_PORT" >"$RUN_DIR/fastcgi.log" 2>&1 &
echo $! > "$RUN_DIR/fastcgi.pid"

cat > "$RUN_DIR/nginx.conf" <<CONF
pid $RUN_DIR/nginx.pid;
error_log $RUN_DIR/nginx-error.log;
events {}
http {
  access_log off;
  client_body_temp_path $RUN_DIR/nginx-body;
  fastcgi_temp_path $RUN_DIR/nginx-fastcgi;
  server {
    listen 127.0.0.1:$PORT;
    root $SITE;
    location / {
      index Default.aspx;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nginx -c "$RUN_DIR/nginx.conf"
for i in $(seq 120); do
  [ "$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$PORT/accessdenied.aspx")" = 401 ] && break; sleep 1
done
echo "site at http://127.0.0.1:$PORT/ (logs in $RUN_DIR)"
