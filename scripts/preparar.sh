# Se incluye desde test.sh y start.sh: instala lo que falte, arranca MariaDB y CUPS, y compila.
set -e
cd "$(dirname "${BASH_SOURCE[0]}")/.."
faltan() { for p in "$@"; do dpkg -s "$p" >/dev/null 2>&1 || echo "$p"; done; }
FALTAN=$(faltan mono-devel libgdiplus xvfb xauth mariadb-server)
CUPS=$(faltan cups-daemon cups-client)
if [ -n "$FALTAN$CUPS" ]; then
  apt-get update -q >/dev/null
  [ -z "$FALTAN" ] || DEBIAN_FRONTEND=noninteractive apt-get install -y -q $FALTAN >/dev/null
  [ -z "$CUPS" ] || DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends $CUPS >/dev/null
fi
bash db/start.sh
# Las impresoras de esta máquina: carpetas de impresoras/ junto al programa (stubs/Printing.cs) y una cola de CUPS
# con el mismo nombre, para que PrinterSettings las acepte.
IMPRESORAS="TICKET REMISION PRESUPUESTO"
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 20); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
for p in $IMPRESORAS; do lpstat -p "$p" >/dev/null 2>&1 || lpadmin -p "$p" -E -v file:///dev/null 2>/dev/null; done
crear_impresoras() { for p in $IMPRESORAS; do mkdir -p "$1/impresoras/$p"; done; }
# Los cuadros de Guardar/Abrir de Mono empiezan en el Escritorio y fallan si no existe.
mkdir -p "$HOME/Desktop"
export MONO_IOMAP=all
