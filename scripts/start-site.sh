#!/usr/bin/env bash
# Builds AzureLogModule, lays it into the site's bin and serves the site on http://127.0.0.1:$PORT
# through fastcgi-mono-server4 (on 127.0.0.1:$FASTCGI_PORT) behind nginx, with Azurite as its storage.
# Ctrl-C stops them all.
set -euo pipefail
cd "$(dirname "$0")/.."
PORT=${PORT:-8080}
FASTCGI_PORT=${FASTCGI_PORT:-9000}
site=$PWD/site
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT

dotnet build src/AspNetInterceptErrorHandler/AzureLogModule.csproj
mkdir -p "$site/bin"
cp src/AspNetInterceptErrorHandler/bin/Debug/net48/*.dll "$site/bin/"

. scripts/azurite.sh
fastcgi-mono-server4 --applications=/:"$site" --socket=tcp:127.0.0.1:$FASTCGI_PORT &
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    server {
        listen 127.0.0.1:$PORT;
        root $site;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$FASTCGI_PORT;
        }
    }
}
CONF
nginx -p "$run" -c "$run/nginx.conf" &
echo "Serving the site: open http://127.0.0.1:$PORT/Throw.aspx"
wait
