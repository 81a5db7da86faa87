#!/usr/bin/env bash
# Starts Zalverex at http://127.0.0.1:${PORT:-8080}/ : PostgreSQL (database created from the script when missing),
# the build, fastcgi-mono-server4 and nginx in front of it. Ctrl-C stops both. Run as root.
set -e
cd "$(dirname "$0")"
ROOT=$PWD
WEB=$ROOT/Vallalin.Zalverex.MvcWebUI
SQL=$ROOT/Vallalin.Zalverex.DataAccess/Zalverex.sql
PORT=${PORT:-8080}
FCGI_PORT=${FCGI_PORT:-9000}

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
if ! su postgres -c "psql -Atc \"SELECT 1 FROM pg_database WHERE datname='zalverex'\"" | grep -q 1; then
    su postgres -c "createdb zalverex"
    su postgres -c "psql -q -v ON_ERROR_STOP=1 -d zalverex" < "$SQL"
fi

dotnet build "$WEB/Vallalin.Zalverex.MvcWebUI.csproj"

TMP=$(mktemp -d)
cat > "$TMP/nginx.conf" <<EOF
pid $TMP/nginx.pid;
error_log $TMP/error.log;
events {}
http {
    access_log off;
    client_max_body_size 20m;
    client_body_temp_path $TMP/body;
    fastcgi_temp_path $TMP/fastcgi;
    proxy_temp_path $TMP/proxy;
    uwsgi_temp_path $TMP/uwsgi;
    scgi_temp_path $TMP/scgi;
    server {
        listen 127.0.0.1:$PORT;
        location / {
            root $WEB;
            fastcgi_pass 127.0.0.1:$FCGI_PORT;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            # Mono's FastCGI server turns HTTP_COOKIE into a header name with ToLower() in the request's culture;
            # under tr-TR that gives "Cookıe" and no cookie is read. "COOKİE" lowers to "cookie" in tr-TR.
            fastcgi_param HTTP_COOKİE \$http_cookie;
        }
    }
}
EOF
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$TMP"' EXIT
fastcgi-mono-server4 /applications=/:"$WEB"/ /socket=tcp:127.0.0.1:$FCGI_PORT &
nginx -c "$TMP/nginx.conf" -g 'daemon off;' &
echo "Zalverex: http://127.0.0.1:$PORT/"
wait
