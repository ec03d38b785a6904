#!/usr/bin/env bash
# Arranque (como root): bash start.sh frmRPI|frmMinuta|frmRPIFirma [C_Asunto]
# Levanta los servidores de prueba, compila y abre la ventana como el usuario obralor.
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
export DISPLAY=${DISPLAY:-:99}
dotnet build -c Release -v q -nologo OBRALOR.csproj
rm -rf /tmp/obralor/app && mkdir -p /tmp/obralor/app
cp -r bin/Release/net48/. /tmp/obralor/app/
chmod -R a+rX /tmp/obralor
exec runuser -u obralor -- env DISPLAY="$DISPLAY" HOME=/home/obralor mono /tmp/obralor/app/OBRALOR.exe "$@"
