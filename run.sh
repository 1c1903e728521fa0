#!/usr/bin/env bash
# Starts the site: the SQL Server stand-in (when built), fastcgi-mono-server4 and nginx, all on 127.0.0.1.
# Settings (environment): HY_PORT (site, 8080), HY_FCGI_PORT (9000), HY_DB (database file, default
# hy/db/hy.db; the stand-in listens on 127.0.0.1:14330, as web.config says). Stops all it started when it ends.
set -u
here=$(cd "$(dirname "$0")" && pwd)
root="$here/hy/src"
port=${HY_PORT:-8080}
fcgi=${HY_FCGI_PORT:-9000}
db=${HY_DB:-$here/hy/db/hy.db}
run=$(mktemp -d "${TMPDIR:-/tmp}/hy-run.XXXXXX")
chmod 755 "$run"  # nginx's workers (user nobody) keep request bodies under it
pids=()
stop() { kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$run"; }
trap stop EXIT
trap 'exit 0' INT TERM

dbdll=$(ls "$here"/stubs/SqlServer/bin/*/*/SqlServer.dll 2>/dev/null | head -n 1)
if [ -n "$dbdll" ]; then
	dotnet "$dbdll" 14330 "$db" "$here/hy/db/hy.sql" & pids+=($!)
fi

mkdir -p "$run/logs" "$run/tmp"
mkdir -p "$root/backsql"
[ -f "$root/cache.xml" ] || echo "<cache/>" > "$root/cache.xml"  # the caches' dependency file, rewritten by the back office
cat > "$run/nginx.conf" <<CONF
daemon off;
worker_processes 1;
pid $run/nginx.pid;
error_log $run/logs/error.log;
events { worker_connections 64; }
http {
	access_log off;
	client_body_temp_path $run/tmp/body;
	fastcgi_temp_path $run/tmp/fastcgi;
	proxy_temp_path $run/tmp/proxy;
	client_max_body_size 10m;
	server {
		listen 127.0.0.1:$port;
		root $root;
		index default.aspx;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:$fcgi;
		}
	}
}
CONF
MONO_IOMAP=all fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi /printlog=false & pids+=($!)
nginx -p "$run" -c "$run/nginx.conf" & pids+=($!)
echo "site: http://127.0.0.1:$port/ (Ctrl-C stops it)"
wait
