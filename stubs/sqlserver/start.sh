#!/bin/bash
# Stand-in for the office's SQL Server: starts PostgreSQL 15, creates the database obralor
# (role obralor/obralor) from db/schema.sql, builds and starts the TDS stand-in (SqlServerStandIn)
# on 127.0.0.1:1433 in the background (log: /tmp/sqlserver-standin.log) and returns once it listens.
# Run as root; safe to run again (a running stand-in is kept unless rebuilt; the database is made anew only when the schema changed).
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(cd "$HERE/../.." && pwd)"
PIDFILE=/tmp/sqlserver-standin.pid
LOG=/tmp/sqlserver-standin.log
export DOTNET_CLI_TELEMETRY_OPTOUT=1 DOTNET_NOLOGO=1
psql_admin() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -v ON_ERROR_STOP=1 -q "$@"; }

pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
for i in $(seq 1 30); do psql_admin -c "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done

psql_admin -tAc "SELECT 1 FROM pg_roles WHERE rolname = 'obralor'" | grep -q 1 \
    || psql_admin -c "CREATE ROLE obralor LOGIN PASSWORD 'obralor'"
# The database is made anew only when db/schema.sql changed (its md5 is kept as the database's comment),
# so the cases put into it stay from one start to the next.
SUMA=$(md5sum "$ROOT/db/schema.sql" | cut -d' ' -f1)
NUEVA=0
if [ "$(psql_admin -tAc "SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = 'obralor'")" != "$SUMA" ]; then
    NUEVA=1
    psql_admin -c "DROP DATABASE IF EXISTS obralor WITH (FORCE)"
    psql_admin -c "CREATE DATABASE obralor OWNER obralor ENCODING 'UTF8' TEMPLATE template0"
    # SQL Server takes a number for a BIT column in INSERT/UPDATE: let PostgreSQL assign int to boolean.
    psql_admin -d obralor -c "UPDATE pg_cast SET castcontext = 'a' WHERE castsource = 'integer'::regtype AND casttarget = 'boolean'::regtype"
fi

cd "$HERE"
dotnet build -c Release -v q -nologo "$HERE/SqlServerStandIn.csproj" >/tmp/sqlserver-standin-build.log 2>&1 \
    || { cat /tmp/sqlserver-standin-build.log; exit 1; }
DLL="$HERE/bin/Release/net10.0/SqlServerStandIn.dll"
if [ $NUEVA = 1 ]; then
    dotnet "$DLL" "$ROOT/db/schema.sql" --load
    psql_admin -c "COMMENT ON DATABASE obralor IS '$SUMA'"
fi

# A running stand-in is kept unless it was rebuilt or the database made anew.
if [ -f "$PIDFILE" ] && kill -0 "$(cat "$PIDFILE")" 2>/dev/null; then
    if [ $NUEVA = 0 ] && [ ! "$DLL" -nt "$PIDFILE" ]; then echo "SQL Server stand-in already on 127.0.0.1:1433"; exit 0; fi
    kill "$(cat "$PIDFILE")"
    for i in $(seq 1 50); do kill -0 "$(cat "$PIDFILE")" 2>/dev/null || break; sleep 0.1; done
fi
rm -f "$PIDFILE"
nohup dotnet "$DLL" "$ROOT/db/schema.sql" >"$LOG" 2>&1 &
echo $! >"$PIDFILE"
for i in $(seq 1 100); do
    kill -0 "$(cat "$PIDFILE")" 2>/dev/null || break
    if (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then echo "SQL Server stand-in on 127.0.0.1:1433 (log $LOG)"; exit 0; fi
    sleep 0.2
done
echo "SQL Server stand-in did not start; see $LOG" >&2
cat "$LOG" >&2
exit 1
