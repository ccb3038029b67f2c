#!/usr/bin/env bash
# Installs the Debian packages that build, test and run the program, and sets up the printer's
# stand-in: CUPS with a CUPS-PDF queue named PDF as the default printer. Run as root.
set -euo pipefail
export DEBIAN_FRONTEND=noninteractive
apt-get update
apt-get install -y --no-install-recommends mono-complete mono-xbuild nunit-console libnunit-cil-dev \
    xvfb xauth cups printer-driver-cups-pdf fonts-wqy-microhei
pgrep -x cupsd >/dev/null || cupsd
for i in $(seq 1 40); do lpstat -r >/dev/null 2>&1 && break; sleep 0.5; done
lpadmin -p PDF -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd -E
lpadmin -d PDF
lpstat -d
