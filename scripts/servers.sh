#!/bin/bash
# Starts or stops the two servers the program and the tests use:
#   PostgreSQL (own data folder, 127.0.0.1 only) and the SQL Server stand-in (stubs/SqlServer),
#   which speaks TDS on 127.0.0.1 and loads database/*.sql into a fresh database.
#
#   scripts/servers.sh start | stop | status
#
# Settings (environment):
#   BELDEFEN_PG_DATA   PostgreSQL data folder          (default /tmp/beldefen-pg)
#   BELDEFEN_PG_PORT   PostgreSQL port                 (default 55432)
#   SQLSTANDIN_PORT    TDS port of the stand-in        (default 1433)
#   SQLSTANDIN_DB      database the files are loaded into (default BeldeFen)
#   SQLSTANDIN_LOG     stand-in log file               (default $BELDEFEN_PG_DATA.standin.log)
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PGDATA_DIR="${BELDEFEN_PG_DATA:-/tmp/beldefen-pg}"
PGPORT="${BELDEFEN_PG_PORT:-55432}"
TDSPORT="${SQLSTANDIN_PORT:-1433}"
DBNAME="${SQLSTANDIN_DB:-BeldeFen}"
STANDIN_DIR="$ROOT/stubs/SqlServer"
STANDIN_DLL="$STANDIN_DIR/bin/Release/net10.0/SqlServer.dll"
STANDIN_LOG="${SQLSTANDIN_LOG:-$PGDATA_DIR.standin.log}"
STANDIN_PID="$PGDATA_DIR.standin.pid"

pg_bin() {
    local b
    b=$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -n 1)
    echo "$b"
}

# Runs a command as the postgres user when we are root (PostgreSQL refuses to run as root).
as_pg() {
    if [ "$(id -u)" = "0" ]; then
        runuser -u postgres -- "$@"
    else
        "$@"
    fi
}

install_postgres() {
    if ! ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql
    fi
}

port_open() {
    (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && return 0 || return 1
}

start_postgres() {
    install_postgres
    local bin
    bin=$(pg_bin)
    if [ ! -s "$PGDATA_DIR/PG_VERSION" ]; then
        mkdir -p "$PGDATA_DIR"
        [ "$(id -u)" = "0" ] && chown postgres:postgres "$PGDATA_DIR"
        chmod 700 "$PGDATA_DIR"
        as_pg "$bin/initdb" -D "$PGDATA_DIR" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
    fi
    if as_pg "$bin/pg_ctl" -D "$PGDATA_DIR" status >/dev/null 2>&1; then
        echo "PostgreSQL already running (port $PGPORT)"
        return
    fi
    as_pg "$bin/pg_ctl" -D "$PGDATA_DIR" -l "$PGDATA_DIR/server.log" -w -t 60 \
        -o "-c listen_addresses=127.0.0.1 -c port=$PGPORT -c unix_socket_directories=$PGDATA_DIR -c fsync=off -c max_connections=200" \
        start >/dev/null
    echo "PostgreSQL started on 127.0.0.1:$PGPORT ($PGDATA_DIR)"
}

build_standin() {
    local newest
    newest=$(find "$STANDIN_DIR" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$STANDIN_DLL" 2>/dev/null | head -n 1)
    if [ ! -e "$STANDIN_DLL" ] || [ -n "$newest" ]; then
        dotnet build "$STANDIN_DIR/SqlServer.csproj" -c Release -nologo -v q >/dev/null
    fi
}

start_standin() {
    if [ -s "$STANDIN_PID" ] && kill -0 "$(cat "$STANDIN_PID")" 2>/dev/null; then
        echo "SQL Server stand-in already running (port $TDSPORT)"
        return
    fi
    build_standin
    local load=()
    if ls "$ROOT"/database/*.sql >/dev/null 2>&1; then
        load=(--load "$ROOT/database")
    fi
    nohup dotnet "$STANDIN_DLL" --port "$TDSPORT" --database "$DBNAME" \
        --pg "Host=127.0.0.1;Port=$PGPORT;Username=postgres" "${load[@]}" >"$STANDIN_LOG" 2>&1 &
    echo $! >"$STANDIN_PID"
    # The stand-in loads database/ before it listens, so an open port means it is ready.
    for _ in $(seq 1 600); do
        if port_open "$TDSPORT"; then
            echo "SQL Server stand-in listening on 127.0.0.1:$TDSPORT (database $DBNAME, log $STANDIN_LOG)"
            return
        fi
        if ! kill -0 "$(cat "$STANDIN_PID")" 2>/dev/null; then
            echo "SQL Server stand-in failed to start; log follows:" >&2
            cat "$STANDIN_LOG" >&2
            exit 1
        fi
        sleep 0.2
    done
    echo "SQL Server stand-in did not open port $TDSPORT in time" >&2
    exit 1
}

stop_all() {
    if [ -s "$STANDIN_PID" ]; then
        local pid
        pid=$(cat "$STANDIN_PID")
        if kill -0 "$pid" 2>/dev/null; then
            kill "$pid"
            for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        fi
        rm -f "$STANDIN_PID"
        echo "SQL Server stand-in stopped"
    fi
    local bin
    bin=$(pg_bin)
    if [ -n "$bin" ] && [ -s "$PGDATA_DIR/PG_VERSION" ] && as_pg "$bin/pg_ctl" -D "$PGDATA_DIR" status >/dev/null 2>&1; then
        as_pg "$bin/pg_ctl" -D "$PGDATA_DIR" -m fast -w stop >/dev/null
        echo "PostgreSQL stopped"
    fi
}

case "$1" in
    start)
        start_postgres
        start_standin
        ;;
    stop)
        stop_all
        ;;
    status)
        port_open "$PGPORT" && echo "PostgreSQL: up ($PGPORT)" || echo "PostgreSQL: down"
        port_open "$TDSPORT" && echo "stand-in: up ($TDSPORT)" || echo "stand-in: down"
        ;;
    *)
        echo "usage: $0 start|stop|status" >&2
        exit 2
        ;;
esac
