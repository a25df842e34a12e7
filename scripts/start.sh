#!/usr/bin/env bash
# Prepara la máquina, compila y abre el programa en la pantalla de DISPLAY
# (sin pantalla: xvfb-run -a bash scripts/start.sh).
source "$(dirname "$0")/preparar.sh"
dotnet build src/SelbeFen.csproj -c Release -v q -nologo
crear_impresoras src/bin/Release/net48
mkdir -p src/bin/Release/net48/imagenes
cd src/bin/Release/net48 && exec mono SelbeFen.exe
