#!/usr/bin/env bash
# Builds both parts and serves them on http://127.0.0.1:8080 (fastcgi-mono-server4 behind nginx) until stopped.
# "./run.sh test" runs the tests against them instead, then stops both.
set -e
cd "$(dirname "$0")"
dotnet build TestWebForm
dotnet build TestWebService
prefix=$(mktemp -d)
fastcgi-mono-server4 --applications=/:$PWD/TestWebForm/src,/testwebservice:$PWD/TestWebService/src --socket=tcp:127.0.0.1:9000 &
fastcgi=$!
nginx -p "$prefix" -e "$prefix/error.log" -c "$PWD/nginx.conf" &
nginx=$!
trap 'kill $fastcgi $nginx; wait' EXIT
trap 'exit 130' INT TERM
if [ "$1" = test ]; then
    until (exec 3<>/dev/tcp/127.0.0.1/9000 && exec 3<>/dev/tcp/127.0.0.1/8080) 2>/dev/null; do sleep 1; done
    dotnet test tests
else
    wait
fi
