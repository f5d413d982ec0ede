#!/usr/bin/env bash
# Starts one program of the suite from bin/ (build first with ./build.sh). Usage: ./run.sh NAME [args]
# Programs that talk to the back end get the stand-in server (stubs/Server) started beside them.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
BIN="$PWD/bin"
server() {  # starts the back-end stand-in on 127.0.0.1:8765 unless one answers already
  curl -s -o /dev/null "http://127.0.0.1:8765/" || { (cd "$BIN" && mono StubServer.exe >"$BIN/StubServer.log" 2>&1 &); sleep 1; }
}
databases() {  # makes bin/DataBase/<name>.db, where missing, from every schema file of it in the parts (<name>.sql, <name>.*.sql)
  mkdir -p "$BIN/DataBase"
  python3 - "$BIN/DataBase" [0-9]*/DataBase/*.sql <<'PY'
import os, re, sqlite3, sys
out, files = sys.argv[1], sys.argv[2:]
for name in sorted({re.sub(r'(\.[a-z]+)?\.sql$', '', os.path.basename(f)) for f in files}):
    db = os.path.join(out, name + '.db')
    if os.path.exists(db): continue
    con = sqlite3.connect(db)
    for f in sorted(files, key=lambda f: os.path.basename(f) != name + '.sql'):  # the database's own schema first
        if re.fullmatch(re.escape(name) + r'(\.[a-z]+)?\.sql', os.path.basename(f)):
            con.executescript(open(f, encoding='utf-8').read())
    con.commit(); con.close()
PY
  # the code names some of them in upper case as well; on Linux that is another file name
  for n in Bill:BILL Scan:SCAN Backup:BACKUP; do
    [ -e "$BIN/DataBase/DRARELOR.${n#*:}.db" ] || ln -s "DRARELOR.${n%%:*}.db" "$BIN/DataBase/DRARELOR.${n#*:}.db"
  done
}
printer() {  # a printer for the print dialogs: Debian's CUPS with a PDF queue (cups-pdf); the pages still go to PrintSpool/
  command -v cupsd >/dev/null || return 0
  lpstat -r 2>/dev/null | grep -q "^scheduler is running" || cupsd </dev/null >/dev/null 2>&1 || return 0
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd 2>/dev/null || true
}
gui() {  # a window needs a display: use Xvfb where none is set
  if [ -z "${DISPLAY:-}" ]; then exec xvfb-run -a mono "$@"; else exec mono "$@"; fi
}
name="${1:-}"; shift || true
case "$name" in
  termination) cd "$BIN" && exec mono DRARELOR.Termination.exe "$@" ;;
  server)      cd "$BIN" && exec mono StubServer.exe "$@" ;;
  printer)     printer; lpstat -p || true ;;
  osk)         cd "$BIN" && exec mono OpenOSKApp.exe "$@" ;;
  scan-client) server; cd "$BIN"; unset MONO_IOMAP; gui DRARELOR.Scan.Client.exe "$@" ;;  # its settings save (File.Replace) fails under MONO_IOMAP
  scan)        server; databases; cd "$BIN" && gui DRARELOR.Scan.exe "$@" ;;
  kdgj)        server; databases; printer; cd "$BIN" && gui DRARELOR.KDGJPrint.exe "$@" ;;
  waybill)     server; databases; cd "$BIN" && gui DRARELOR.WayBill.exe "$@" ;;
  shell)       server; databases; cd "$BIN" && gui DRARELOR.CyvaVik.exe "$@" ;;
  telmeren)    server; databases; cd "$BIN" && gui DRARELOR.TelmeRen.exe "$@" ;;
  cyvavik-update) server; cd "$BIN" && gui DRARELOR.CyvaVik.Update.exe "$@" ;;
  scan-update) server; inst="${SCAN_INSTALL:-/tmp/scan-install}"; mkdir -p "$inst/Update"
               cp "$BIN"/DRARELOR.Scan.Update.exe* "$BIN"/*.dll "$inst/Update/"; cd "$inst" && gui Update/DRARELOR.Scan.Update.exe "$@" ;;
  *) echo "usage: ./run.sh termination|server|printer|osk|scan|scan-client|kdgj|waybill|shell|telmeren|cyvavik-update|scan-update [args]"; exit 2 ;;
esac
