#!/usr/bin/env bash
# Builds everything and runs the tests on a clean checkout: installs the Debian packages it needs
# (fonts-liberation: faces as wide as the Windows fonts the reports ask for), starts MariaDB (the ERP
# database stand-in), runs the xunit tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
need=""
for p in mono-complete mariadb-server xvfb xauth poppler-utils fonts-liberation; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
if [ -n "$need" ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null
fi
stubs/erp/start.sh erp
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/Pelmeto.Tests.csproj "$@"
