#!/usr/bin/env bash
# Compila y corre las pruebas (como root): prepara la máquina y corre xunit con mono como
# el usuario obralor sobre la pantalla X. Termina con la línea "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
# Sin procesos de compilación que queden vivos al terminar.
export MSBUILDDISABLENODEREUSE=1 DOTNET_CLI_USE_MSBUILD_SERVER=0 UseSharedCompilation=false
bash setup.sh
export DISPLAY=${DISPLAY:-:99}
dotnet build -c Release -v q -nologo tests/OBRALOR.Tests.csproj
rm -rf /tmp/obralor/tests && mkdir -p /tmp/obralor/tests
cp -r tests/bin/Release/net48/. /tmp/obralor/tests/
paquetes=$(dotnet nuget locals global-packages -l | sed "s/^global-packages: //")
cp -r "$paquetes/xunit.runner.console/2.9.3/tools/net472/." /tmp/obralor/tests/
chmod -R a+rX /tmp/obralor
set +e
runuser -u obralor -- env DISPLAY="$DISPLAY" HOME=/home/obralor mono /tmp/obralor/tests/xunit.console.exe \
    /tmp/obralor/tests/OBRALOR.Tests.dll -parallel none -noshadow "$@" | tee /tmp/obralor/tests.log
estado=${PIPESTATUS[0]}
set -e
linea=$(grep -E "Total: [0-9]+" /tmp/obralor/tests.log | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$linea")
fallas=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$linea")
errores=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$linea")
echo "$((total - fallas)) passed, $((fallas + errores)) failed"
exit $estado
