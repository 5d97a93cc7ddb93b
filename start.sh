#!/bin/bash
# Installs what the site needs, starts PostgreSQL, builds, then serves src/ at http://127.0.0.1:8080/.
set -e
cd "$(dirname "$0")"
packages="mono-fastcgi-server4 mono-devel nginx-light"
if ! dpkg -s $packages > /dev/null 2>&1; then
  apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages
fi
service postgresql start
if ! su postgres -c "psql -lqt" | grep -qw iktato; then
  su postgres -c "psql -c \"CREATE ROLE iktato LOGIN PASSWORD 'iktato'\" -c 'CREATE DATABASE iktato OWNER iktato'"
  PGPASSWORD=iktato psql -h 127.0.0.1 -U iktato -d iktato -v ON_ERROR_STOP=1 -f src/App_Data/schema.sql
fi
dotnet build src
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:9000 > /tmp/iktato-fastcgi.log 2>&1 &
echo $! > /tmp/iktato-fastcgi.pid
nginx -p "$PWD/" -c nginx.conf
for i in $(seq 60); do curl -sfo /dev/null http://127.0.0.1:8080/Adminisztracio/Ugyintezok.aspx && exit 0; sleep 2; done
echo "the site did not answer" >&2; exit 1
