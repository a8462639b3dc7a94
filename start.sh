#!/usr/bin/env bash
# Builds the site and serves src/ at http://127.0.0.1:${PORT:-8080}/ through nginx and
# fastcgi-mono-server4, both bound to 127.0.0.1. Stopping this script stops both.
set -e
cd "$(dirname "$0")"
PORT=${PORT:-8080}
FASTCGI_PORT=$((PORT + 1))
dotnet build src
RUN=$(mktemp -d)
chmod 755 "$RUN"
sed -e "s|@PORT@|$PORT|" -e "s|@FASTCGI_PORT@|$FASTCGI_PORT|" -e "s|@ROOT@|$PWD/src|" nginx.conf > "$RUN/nginx.conf"
fastcgi-mono-server4 /applications=/:"$PWD/src" /socket=tcp:127.0.0.1:$FASTCGI_PORT &
FASTCGI=$!
nginx -p "$RUN" -c "$RUN/nginx.conf" -e stderr &
NGINX=$!
trap 'kill $FASTCGI $NGINX 2>/dev/null; wait; rm -rf "$RUN"' EXIT
trap 'exit 0' INT TERM
echo "Serving http://127.0.0.1:$PORT/"
wait
