#!/bin/bash
# Builds the site, then serves it on http://127.0.0.1:${PORT:-8080}/ with nginx and fastcgi-mono-server4 until stopped.
set -e
cd "$(dirname "$0")"
dotnet build src/SessionVars
port=${PORT:-8080} fastcgi=$((port + 1)) site=$PWD/src/SessionVars conf=$(mktemp)
cat > "$conf" <<CONF
pid $conf.pid;
error_log stderr;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:$port;
    root $site;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
      fastcgi_index default.aspx;
      fastcgi_pass 127.0.0.1:$fastcgi;
    }
  }
}
CONF
trap 'kill $(jobs -p) 2>/dev/null; rm -f "$conf"' EXIT
trap exit INT TERM
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$fastcgi &
nginx -c "$conf" -g 'daemon off;' &
wait -n
