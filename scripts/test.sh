#!/usr/bin/env bash
# Prepara la máquina, compila y corre las pruebas; la última línea es "N passed, N failed".
source "$(dirname "$0")/preparar.sh"
bash db/start.sh 3307   # la sucursal 2 de las pruebas de envíos, con su propia base
dotnet build tests/SelbeFen.Tests.csproj -c Release -v q -nologo
crear_impresoras tests/bin/Release/net48
rm -rf TestResults
set +e
timeout 2400 xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/SelbeFen.Tests.csproj -c Release --no-build ${1:+--filter "$1"} \
  --logger "trx;LogFileName=results.trx" --logger "console;verbosity=normal" --results-directory TestResults
RC=$?
C=$(grep -o '<Counters [^>]*>' TestResults/results.trx 2>/dev/null)
get() { echo "$C" | grep -oE " $1=\"[0-9]+\"" | grep -oE '[0-9]+' || echo 0; }
echo "$(get passed) passed, $(( $(get failed) + $(get error) )) failed"
exit $RC
