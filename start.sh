#!/usr/bin/env bash
# Starts the program against the stand-ins: MariaDB with the ERP database stand-in (database erp with the
# sample rows, created on the first run), CUPS with a PDF printer, builds, and runs the program pointed at
# 127.0.0.1 (under Xvfb when there is no display). The connection settings are kept in .run/Pelmeto.config.xml.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-complete mariadb-server xvfb xauth fonts-liberation cups printer-driver-cups-pdf; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
stubs/erp/start.sh erp
# The printer stand-in: CUPS with the virtual PDF printer as the default queue; printed pages land in ~/PDF.
pgrep -x cupsd >/dev/null || cupsd
lpstat -d 2>/dev/null | grep -q "destination:" || { lpadmin -p PDF -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd -E && lpadmin -d PDF; }
dotnet build src/Pelmeto.csproj -v q -nologo
mkdir -p .run
export MONO_IOMAP=all
run=(mono src/bin/Debug/net48/Pelmeto.exe Serwer=127.0.0.1 Baza=erp Uzytkownik=pelmeto Haslo=pelmeto Operator=Szef HasloOperatora= "Plik=$PWD/.run/Pelmeto.config.xml" "$@")
if [ -n "${DISPLAY:-}" ]; then exec "${run[@]}"; else exec xvfb-run -a -s "-screen 0 1280x1024x24" "${run[@]}"; fi
