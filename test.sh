#!/bin/bash
# Starts the site, runs the HTTP tests against it, then stops the servers that start.sh started.
cd "$(dirname "$0")"
./start.sh || exit 1
dotnet test tests; status=$?
nginx -p "$PWD/" -c nginx.conf -s stop
kill "$(cat /tmp/iktato-fastcgi.pid)"
service postgresql stop
exit $status
