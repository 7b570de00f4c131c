#!/bin/bash
# Starts or stops the servers the program and the tests use:
#   PostgreSQL (own data folder, 127.0.0.1 only) and the SQL Server stand-in (stubs/SqlServer),
#   which speaks TDS on 127.0.0.1 and loads database/*.sql into a fresh database;
#   the file-archive web API stand-in (stubs/FileArchive) and Debian's vsftpd for FTP and FTPS,
#   both on 127.0.0.1, each on a folder of its own.
#
#   scripts/servers.sh start | stop | status
#
# Settings (environment):
#   BELDEFEN_PG_DATA   PostgreSQL data folder          (default /tmp/beldefen-pg)
#   BELDEFEN_PG_PORT   PostgreSQL port                 (default 55432)
#   SQLSTANDIN_PORT    TDS port of the stand-in        (default 1433)
#   SQLSTANDIN_DB      database the files are loaded into (default BeldeFen)
#   SQLSTANDIN_LOG     stand-in log file               (default $BELDEFEN_PG_DATA.standin.log)
#   FILEARCHIVE_PORT, FILEARCHIVE_ROOT, FILEARCHIVE_USER, FILEARCHIVE_PASSWORD
#                      the file-archive stand-in's port, folder and the one user it accepts
#                      (defaults 8089, /tmp/beldefen-filearchive, archive, archive)
#   BELDEFEN_FTP_PORT, BELDEFEN_FTP_DIR, BELDEFEN_FTP_USER, BELDEFEN_FTP_PASSWORD
#                      vsftpd's port, its folder (files/ is the user's root, cert.pem the FTPS
#                      certificate made at the first start) and its user
#                      (defaults 2121, /tmp/beldefen-ftp, beldefenftp, beldefenftp)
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
ARCHIVE_PORT="${FILEARCHIVE_PORT:-8089}"
ARCHIVE_ROOT="${FILEARCHIVE_ROOT:-/tmp/beldefen-filearchive}"
ARCHIVE_DIR="$ROOT/stubs/FileArchive"
ARCHIVE_DLL="$ARCHIVE_DIR/bin/Release/net10.0/FileArchive.dll"
ARCHIVE_PID="$ARCHIVE_ROOT.pid"
FTPPORT="${BELDEFEN_FTP_PORT:-2121}"
FTP_DIR="${BELDEFEN_FTP_DIR:-/tmp/beldefen-ftp}"
FTP_USER="${BELDEFEN_FTP_USER:-beldefenftp}"
FTP_PID="$FTP_DIR/vsftpd.pid"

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

# build_dotnet DIR DLL PROJECT: builds a stand-in when its dll is missing or older than its files.
build_dotnet() {
    local newest
    newest=$(find "$1" -maxdepth 1 \( -name '*.cs' -o -name '*.csproj' \) -newer "$2" 2>/dev/null | head -n 1)
    if [ ! -e "$2" ] || [ -n "$newest" ]; then
        dotnet build "$1/$3" -c Release -nologo -v q >/dev/null
    fi
}

# wait_port PORT PIDFILE NAME LOG: waits until the server opens its port, or shows its log.
wait_port() {
    for _ in $(seq 1 600); do
        port_open "$1" && return 0
        if ! kill -0 "$(cat "$2")" 2>/dev/null; then
            echo "$3 failed to start; log follows:" >&2
            cat "$4" >&2
            exit 1
        fi
        sleep 0.2
    done
    echo "$3 did not open port $1 in time" >&2
    exit 1
}

start_archive() {
    if [ -s "$ARCHIVE_PID" ] && kill -0 "$(cat "$ARCHIVE_PID")" 2>/dev/null; then
        echo "File-archive stand-in already running (port $ARCHIVE_PORT)"
        return
    fi
    build_dotnet "$ARCHIVE_DIR" "$ARCHIVE_DLL" FileArchive.csproj
    mkdir -p "$ARCHIVE_ROOT"
    Logging__LogLevel__Default=Warning nohup dotnet "$ARCHIVE_DLL" --port "$ARCHIVE_PORT" --root "$ARCHIVE_ROOT" \
        --user "${FILEARCHIVE_USER:-archive}" --password "${FILEARCHIVE_PASSWORD:-archive}" >"$ARCHIVE_ROOT.log" 2>&1 &
    echo $! >"$ARCHIVE_PID"
    wait_port "$ARCHIVE_PORT" "$ARCHIVE_PID" "File-archive stand-in" "$ARCHIVE_ROOT.log"
    echo "File-archive stand-in listening on 127.0.0.1:$ARCHIVE_PORT ($ARCHIVE_ROOT)"
}

# vsftpd with its own config, folder and local user; FTPS is explicit TLS (AUTH TLS) on the same port.
start_ftp() {
    if [ -s "$FTP_PID" ] && kill -0 "$(cat "$FTP_PID")" 2>/dev/null; then
        echo "vsftpd already running (port $FTPPORT)"
        return
    fi
    if ! command -v vsftpd >/dev/null || ! command -v openssl >/dev/null; then
        apt-get update -qq
        DEBIAN_FRONTEND=noninteractive apt-get install -y -qq vsftpd openssl
    fi
    mkdir -p "$FTP_DIR/files" "$FTP_DIR/empty"
    chmod 755 "$FTP_DIR/empty"
    id "$FTP_USER" >/dev/null 2>&1 || useradd -M -d "$FTP_DIR/files" -s /bin/bash "$FTP_USER"
    echo "$FTP_USER:${BELDEFEN_FTP_PASSWORD:-beldefenftp}" | chpasswd
    chown "$FTP_USER" "$FTP_DIR/files"
    echo "$FTP_USER" >"$FTP_DIR/users"
    [ -s "$FTP_DIR/cert.pem" ] || openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj /CN=127.0.0.1 \
        -keyout "$FTP_DIR/key.pem" -out "$FTP_DIR/cert.pem" 2>/dev/null
    cat >"$FTP_DIR/vsftpd.conf" <<EOF
listen=YES
listen_ipv6=NO
listen_address=127.0.0.1
listen_port=$FTPPORT
background=NO
anonymous_enable=NO
local_enable=YES
write_enable=YES
local_umask=022
chroot_local_user=YES
allow_writeable_chroot=YES
local_root=$FTP_DIR/files
userlist_enable=YES
userlist_deny=NO
userlist_file=$FTP_DIR/users
pasv_enable=YES
pasv_address=127.0.0.1
secure_chroot_dir=$FTP_DIR/empty
ssl_enable=YES
rsa_cert_file=$FTP_DIR/cert.pem
rsa_private_key_file=$FTP_DIR/key.pem
allow_anon_ssl=NO
force_local_data_ssl=NO
force_local_logins_ssl=NO
require_ssl_reuse=NO
ssl_ciphers=HIGH
seccomp_sandbox=NO
pam_service_name=vsftpd
xferlog_enable=YES
vsftpd_log_file=$FTP_DIR/vsftpd.log
EOF
    nohup vsftpd "$FTP_DIR/vsftpd.conf" >"$FTP_DIR/out.log" 2>&1 &
    echo $! >"$FTP_PID"
    wait_port "$FTPPORT" "$FTP_PID" "vsftpd" "$FTP_DIR/out.log"
    echo "vsftpd listening on 127.0.0.1:$FTPPORT (FTP and FTPS, folder $FTP_DIR/files)"
}

start_standin() {
    if [ -s "$STANDIN_PID" ] && kill -0 "$(cat "$STANDIN_PID")" 2>/dev/null; then
        echo "SQL Server stand-in already running (port $TDSPORT)"
        return
    fi
    build_dotnet "$STANDIN_DIR" "$STANDIN_DLL" SqlServer.csproj
    local load=()
    if ls "$ROOT"/database/*.sql >/dev/null 2>&1; then
        load=(--load "$ROOT/database")
    fi
    nohup dotnet "$STANDIN_DLL" --port "$TDSPORT" --database "$DBNAME" \
        --pg "Host=127.0.0.1;Port=$PGPORT;Username=postgres" "${load[@]}" >"$STANDIN_LOG" 2>&1 &
    echo $! >"$STANDIN_PID"
    # The stand-in loads database/ before it listens, so an open port means it is ready.
    wait_port "$TDSPORT" "$STANDIN_PID" "SQL Server stand-in" "$STANDIN_LOG"
    echo "SQL Server stand-in listening on 127.0.0.1:$TDSPORT (database $DBNAME, log $STANDIN_LOG)"
}

# stop_pid PIDFILE NAME
stop_pid() {
    if [ -s "$1" ]; then
        local pid
        pid=$(cat "$1")
        if kill -0 "$pid" 2>/dev/null; then
            kill "$pid"
            for _ in $(seq 1 50); do kill -0 "$pid" 2>/dev/null || break; sleep 0.1; done
        fi
        rm -f "$1"
        echo "$2 stopped"
    fi
}

stop_all() {
    stop_pid "$FTP_PID" "vsftpd"
    stop_pid "$ARCHIVE_PID" "File-archive stand-in"
    stop_pid "$STANDIN_PID" "SQL Server stand-in"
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
        start_archive
        start_ftp
        ;;
    stop)
        stop_all
        ;;
    status)
        port_open "$PGPORT" && echo "PostgreSQL: up ($PGPORT)" || echo "PostgreSQL: down"
        port_open "$TDSPORT" && echo "stand-in: up ($TDSPORT)" || echo "stand-in: down"
        port_open "$ARCHIVE_PORT" && echo "file archive: up ($ARCHIVE_PORT)" || echo "file archive: down"
        port_open "$FTPPORT" && echo "vsftpd: up ($FTPPORT)" || echo "vsftpd: down"
        ;;
    *)
        echo "usage: $0 start|stop|status" >&2
        exit 2
        ;;
esac
