#!/bin/bash
# Setup and start of the stand-in for the Buenos Aires property registry's sites (www.rpba.gov.ar,
# servicios.rpba.gov.ar), which the program reaches through Chrome and which can't be had here.
# Run as root; idempotent. Maps both names to 127.0.0.1 in /etc/hosts, makes a self-signed
# certificate for both names (kept in $STATE, outside the repository), makes Chromium trust it
# through its managed policy (the program passes Chrome no options), starts server.py in the
# background and returns when ports 80 and 443 answer. Requests are logged to $STATE/server.log.
set -e
STATE=${RPBA_STATE:-/var/lib/rpba-standin}
HERE=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$STATE"
chmod 755 "$STATE"

grep -q 'servicios\.rpba\.gov\.ar' /etc/hosts ||
  echo '127.0.0.1 www.rpba.gov.ar servicios.rpba.gov.ar' >> /etc/hosts

if [ ! -s "$STATE/cert.pem" ] || [ ! -s "$STATE/key.pem" ]; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj '/CN=rpba.gov.ar stand-in' \
    -addext 'basicConstraints=critical,CA:TRUE' \
    -addext 'subjectAltName=DNS:www.rpba.gov.ar,DNS:servicios.rpba.gov.ar' \
    -keyout "$STATE/key.pem" -out "$STATE/cert.pem" 2>/dev/null
  chmod 600 "$STATE/key.pem"
fi

mkdir -p /etc/chromium/policies/managed
DER=$(openssl x509 -in "$STATE/cert.pem" -outform der | base64 -w0)
printf '{"CACertificates": ["%s"], "HttpAllowlist": ["www.rpba.gov.ar"]}\n' "$DER" > /etc/chromium/policies/managed/rpba.json
chmod 644 /etc/chromium/policies/managed/rpba.json

up() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
answers() { up 80 && up 443; }

if ! answers; then
  touch "$STATE/server.log"
  chmod 644 "$STATE/server.log"
  setsid nohup /usr/bin/python3 "$HERE/server.py" "$STATE" >>"$STATE/server.log" 2>&1 </dev/null &
  i=0
  until answers; do
    i=$((i + 1))
    [ $i -le 100 ] || { echo "rpba stand-in did not start; see $STATE/server.log" >&2; exit 1; }
    sleep 0.1
  done
fi
echo "rpba stand-in: http://www.rpba.gov.ar and https://servicios.rpba.gov.ar on 127.0.0.1 (log $STATE/server.log)"
