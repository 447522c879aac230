#!/usr/bin/env bash
# Installiert, was Bau, Tests und Start brauchen (Mono, Xvfb, libgdiplus, PostgreSQL aus Debian),
# startet PostgreSQL auf diesem Rechner und eine Xvfb-Anzeige, wenn keine gesetzt ist.
# Wird von teste.sh und starte.sh mit "source" eingebunden.
set -e
lFehlend=()
command -v mono >/dev/null 2>&1 || lFehlend+=(mono-devel)
command -v Xvfb >/dev/null 2>&1 || lFehlend+=(xvfb)
[ -e /usr/lib/libgdiplus.so ] || ls /usr/lib/*/libgdiplus.so* >/dev/null 2>&1 || lFehlend+=(libgdiplus)
command -v pg_ctlcluster >/dev/null 2>&1 || lFehlend+=(postgresql)
command -v xdg-open >/dev/null 2>&1 || lFehlend+=(xdg-utils)
if [ ${#lFehlend[@]} -gt 0 ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${lFehlend[@]}" >/dev/null
fi
command -v dotnet >/dev/null 2>&1 || { echo "Das .NET SDK (dotnet) fehlt." >&2; exit 1; }

# PostgreSQL: ersten Cluster starten, Rolle des Betriebssystembenutzers anlegen (vertraute Verbindung).
lCluster=$(pg_lsclusters -h | head -n 1)
if [ -z "$lCluster" ]; then
	pg_createcluster 15 main >/dev/null
	lCluster=$(pg_lsclusters -h | head -n 1)
fi
read -r lVersion lName lPort lStatus lRest <<< "$lCluster"
if [ "$lStatus" != online ]; then
	# Sperrdatei eines nicht mehr laufenden Servers (etwa vor einem Neustart des Rechners) entfernen
	rm -f /var/run/postgresql/.s.PGSQL."$lPort".lock
	pg_ctlcluster "$lVersion" "$lName" start
fi
lBenutzer=$(id -un)
if [ -z "$(su postgres -c "psql -tAc \"select 1 from pg_roles where rolname='$lBenutzer'\"")" ]; then
	su postgres -c "psql -qc 'create role \"$lBenutzer\" superuser login'"
fi

# Anzeige: ohne erreichbare Anzeige eine eigene Xvfb-Anzeige auf der ersten freien Nummer, die Xvfb selbst meldet
if [ -z "${DISPLAY:-}" ] || ! xdpyinfo >/dev/null 2>&1; then
	lAnzeige=$(mktemp)
	(Xvfb -displayfd 1 -screen 0 1280x1024x24 >"$lAnzeige" 2>/dev/null &)
	for i in $(seq 100); do [ -s "$lAnzeige" ] && break; sleep 0.1; done
	export DISPLAY=:$(head -n 1 "$lAnzeige")
fi
export MONO_IOMAP=all
