#!/usr/bin/env bash
# Starts the screen UID08022B at http://127.0.0.1:8080/ : Mono's FastCGI server behind nginx,
# both on 127.0.0.1 only. `bash start.sh stop` ends what it started.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$PWD
RUN=$ROOT/.run
stop() {
  for name in nginx fastcgi; do
    if [ -f "$RUN/$name.pid" ]; then kill "$(cat "$RUN/$name.pid")" 2>/dev/null || true; rm -f "$RUN/$name.pid"; fi
  done
}
if [ "${1:-}" = stop ]; then stop; exit 0; fi
stop
bash db/setup.sh
dotnet build src/Ixlelin.csproj -nologo -v q
mkdir -p "$RUN/tmp"
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx-error.log;
events {}
http {
  access_log $RUN/nginx-access.log;
  client_body_temp_path $RUN/tmp/body;
  fastcgi_temp_path $RUN/tmp/fastcgi;
  proxy_temp_path $RUN/tmp/proxy;
  server {
    listen 127.0.0.1:8080;
    root $ROOT/web;
    index UID08022B.aspx;
    location / {
      fastcgi_pass 127.0.0.1:9000;
      include /etc/nginx/fastcgi_params;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_param PATH_INFO "";
    }
  }
}
CONF
nohup fastcgi-mono-server4 /applications=/:"$ROOT/web/" /socket=tcp:127.0.0.1:9000 >"$RUN/fastcgi.log" 2>&1 &
echo $! >"$RUN/fastcgi.pid"
nginx -c "$RUN/nginx.conf" -p "$RUN"
URL="http://127.0.0.1:8080/UID08022B.aspx?ZZLiveBlock=DEMO&ZZPanels.UID08022A.XREC_NO=GRN26-0001"
for i in $(seq 1 60); do curl -fs -o /dev/null "$URL" && break; sleep 1; done
echo "UID08022B is served. Open: $URL"
