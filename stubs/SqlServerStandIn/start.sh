#!/usr/bin/env bash
# Stands in for the business suite's SQL Server: starts PostgreSQL (the machine's 15/main cluster),
# loads the stand-in's schema and demo data, records that this machine and the demo user (user01)
# have selected the first company data area, builds the TDS stand-in and starts it in the
# background on 127.0.0.1,PORT (settings.json "Port", 14330). Run as root; safe to run again
# (data are reloaded, a running stand-in is restarted). Log: /tmp/sqlserverstandin/standin.log.
#
# The login and password the stand-in accepts are the ones the program sends: read at run time
# from the project's own DbSettings (STANDIN_CREDENTIALS_DLL / STANDIN_CREDENTIALS_TYPE) and
# handed to the stand-in in its environment only, unless STANDIN_LOGIN / STANDIN_PASSWORD are set.
set -euo pipefail
DIR="$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)"
REPO="$(cd "$DIR/../.." && pwd)"
RUN=/tmp/sqlserverstandin
PORT="$(sed -n 's/.*"Port": *\([0-9]*\).*/\1/p' "$DIR/settings.json")"
ME="$(id -un)"
mkdir -p "$RUN"

# An earlier instance of the stand-in stops first.
if [ -f "$RUN/standin.pid" ] && kill -0 "$(cat "$RUN/standin.pid")" 2>/dev/null; then
	kill "$(cat "$RUN/standin.pid")"
	for _ in $(seq 50); do kill -0 "$(cat "$RUN/standin.pid")" 2>/dev/null || break; sleep 0.1; done
fi

# PostgreSQL
command -v pg_ctlcluster >/dev/null || { apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null; }
if ! pg_lsclusters -h 15 main 2>/dev/null | grep -q online; then pg_ctlcluster 15 main start; fi
for _ in $(seq 30); do pg_isready -q -h /var/run/postgresql && break; sleep 1; done
runuser -u postgres -- psql -X -q -h /var/run/postgresql -d postgres -c \
	"DO \$\$ BEGIN IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = '$ME') THEN CREATE ROLE \"$ME\" SUPERUSER LOGIN; END IF; END \$\$;"
PSQL=(psql -X -q -v ON_ERROR_STOP=1 -h /var/run/postgresql)
export PGOPTIONS="-c client_min_messages=warning"

# Schema and demo data, one PostgreSQL database per SQL Server database (settings.json "Databases").
load() { # load DATABASE FILE...
	local db="$1"; shift
	"${PSQL[@]}" -d postgres -c "DROP DATABASE IF EXISTS $db WITH (FORCE)" \
		-c "CREATE DATABASE $db TEMPLATE template0 ENCODING 'UTF8' LOCALE_PROVIDER icu ICU_LOCALE 'und' LOCALE 'C.UTF-8'"
	local args=()
	for f in common "$@"; do args+=(-f "$DIR/sql/$f.sql"); done
	"${PSQL[@]}" -d "$db" "${args[@]}" >/dev/null
}
load standin_resource resource
load standin_corp1 corp corp1 corp_end
load standin_corp2 corp corp2 corp_end
load standin_post post

# This machine (as Environment.MachineName gives it) and user01 have selected company 0001.
for host in $(printf '%s\n' "$(hostname)" "$(hostname -s)" | sort -u); do
	"${PSQL[@]}" -d standin_resource -v host="$host" <<-'EOF'
		INSERT INTO tbSelectedCorpData SELECT c.DatabaseID, :'host', t.DataTypeID, u.UserID
		FROM tbCorpDatabaseContext c, tbDataType t, tbUser u
		WHERE c.DatabaseName = 'ZENVIVO1SC0001' AND t.DataTypeKey = 'SA' AND u.UserAccount = 'user01';
	EOF
done
# The suite user of this login, as the suite's own client writes it to %APPDATA%\ZENVIVO[\V3]\Settings.xml.
for sub in ZENVIVO ZENVIVO/V3; do
	f="${XDG_CONFIG_HOME:-$HOME/.config}/$sub/Settings.xml"
	[ -f "$f" ] && continue
	mkdir -p "$(dirname "$f")"
	printf '%s\n' '<?xml version="1.0" encoding="utf-8"?>' \
		'<SETTINGS><CONFIGURATION><PRODUCT KEY="SALES;STOCK"><LOGIN><USERACCOUNT>user01</USERACCOUNT></LOGIN></PRODUCT></CONFIGURATION></SETTINGS>' > "$f"
done

# The login the program sends, from the project's own code.
if [ -z "${STANDIN_LOGIN:-}" ]; then
	find_dll() { [ -f "$REPO/bin/Debug/Norlanex.Data.dll" ] && echo "$REPO/bin/Debug/Norlanex.Data.dll"; true; }
	DLL="${STANDIN_CREDENTIALS_DLL:-$(find_dll)}"
	if [ -z "$DLL" ]; then (cd "$REPO/Norlanex.Data" && dotnet build -nologo -v q >/dev/null); DLL="$(find_dll)"; fi
	TYPE="${STANDIN_CREDENTIALS_TYPE:-Norlanex.Data.DbSettings}"
	{ read -r STANDIN_LOGIN; read -r STANDIN_PASSWORD; } < <(csharp -r:"$DLL" -e "print($TYPE.NorlanexAdminLogin); print($TYPE.NorlanexAdminPassword);" | tail -n 2)
fi
export STANDIN_LOGIN STANDIN_PASSWORD="${STANDIN_PASSWORD:-}"

# Build and start.
dotnet build -nologo -v q -c Release -o "$RUN/bin" "$DIR/SqlServerStandIn.csproj" >"$RUN/build.log" 2>&1 || { cat "$RUN/build.log"; exit 1; }
setsid nohup dotnet "$RUN/bin/SqlServerStandIn.dll" "$DIR/settings.json" >"$RUN/standin.log" 2>&1 < /dev/null &
echo $! > "$RUN/standin.pid"
for _ in $(seq 100); do
	if grep -q "listening" "$RUN/standin.log" && (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then
		echo "SQL Server stand-in listening on 127.0.0.1,$PORT"; exit 0
	fi
	kill -0 "$(cat "$RUN/standin.pid")" 2>/dev/null || break
	sleep 0.2
done
cat "$RUN/standin.log"
exit 1
