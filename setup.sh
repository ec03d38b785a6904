#!/usr/bin/env bash
# Prepara la máquina (como root): instala lo que falta, crea el usuario que corre Chrome,
# levanta la pantalla X si no hay una y los dos servidores de prueba de stubs/.
set -euo pipefail
cd "$(dirname "$0")"
export DEBIAN_FRONTEND=noninteractive
faltan=""
for p in mono-complete xvfb openbox chromium chromium-driver postgresql openssl; do
    dpkg -s "$p" >/dev/null 2>&1 || faltan="$faltan $p"
done
if [ -n "$faltan" ]; then
    apt-get update -q
    apt-get install -y -q $faltan
fi
id obralor >/dev/null 2>&1 || useradd -m obralor
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:99
    if ! pgrep -x Xvfb >/dev/null; then
        Xvfb :99 -screen 0 1600x1000x24 >/tmp/xvfb.log 2>&1 &
        sleep 2
    fi
    pgrep -x openbox >/dev/null || (runuser -u obralor -- env DISPLAY=:99 openbox >/tmp/openbox.log 2>&1 &)
fi
bash stubs/sqlserver/start.sh
bash stubs/rpba/start.sh
