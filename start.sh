#!/usr/bin/env bash
# Starts the service on this machine: PostgreSQL with the schema, the stand-ins, fastcgi-mono-server4
# and nginx on 127.0.0.1:8080 (SOAP endpoint http://127.0.0.1:8080/ServiceSynchro.svc).
#   bash start.sh        build and start everything
#   bash start.sh test   start PostgreSQL and run the tests
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
export MONO_IOMAP=all

# PostgreSQL: the cluster, the role that the connection strings use
pg_ctlcluster "$(ls /usr/lib/postgresql | sort -n | tail -1)" main start 2>/dev/null || true
until pg_isready -q -h 127.0.0.1 -p 5432; do sleep 1; done
su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname='synchro'\"" | grep -q 1 ||
    su postgres -c "psql -c \"CREATE ROLE synchro LOGIN CREATEDB PASSWORD 'synchro'\""

if [ "${1:-}" = test ]; then
    exec dotnet test tests
fi

dotnet build src
# The databases, each made from its schema files the first time
for db in maestro central shopscentral; do
    if ! PGPASSWORD=synchro psql -h 127.0.0.1 -U synchro -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname='synchro_$db'" | grep -q 1; then
        PGPASSWORD=synchro psql -h 127.0.0.1 -U synchro -d postgres -c "CREATE DATABASE synchro_$db"
        for f in src/Database/$db*.sql; do PGPASSWORD=synchro psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U synchro -d synchro_$db -f "$f"; done
    fi
done

# The stand-in of the URL-shortening service
pkill -f stubs/url_shortener.py || true
nohup python3 stubs/url_shortener.py 8089 > /tmp/url_shortener.log 2>&1 &

# The web host: fastcgi-mono-server4 serving src/, behind nginx
pkill -f fastcgi-mono-server4 || true
nohup fastcgi-mono-server4 /applications=/:"$ROOT/src" /socket=tcp:127.0.0.1:9000 > /tmp/fastcgi-mono.log 2>&1 &
cat > /tmp/synchro-nginx.conf <<NGINX
worker_processes 1;
pid /tmp/synchro-nginx.pid;
error_log /tmp/synchro-nginx-error.log;
events { worker_connections 64; }
http {
    access_log off;
    client_max_body_size 100m;
    server {
        listen 127.0.0.1:8080;
        location / {
            root $ROOT/src;
            fastcgi_pass 127.0.0.1:9000;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
        }
    }
}
NGINX
nginx -c /tmp/synchro-nginx.conf -s stop 2>/dev/null || true
sleep 1
nginx -c /tmp/synchro-nginx.conf
echo "Service: http://127.0.0.1:8080/ServiceSynchro.svc"
